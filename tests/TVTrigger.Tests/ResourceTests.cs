using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace TVTrigger.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void EveryResourceLoadsUnderTheNameItsReaderAsksFor()
        {
            Assembly program = typeof(PelbeRix.Encryption).Assembly;
            Type[] types = program.GetTypes();

            foreach (Type resources in types.Where(t => t.Name == "Resources" && t.Namespace.EndsWith(".Properties")))
                foreach (PropertyInfo property in resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
                    if (property.PropertyType == typeof(Bitmap) || property.PropertyType == typeof(Icon))
                        Assert.True(property.GetValue(null) != null, resources.FullName + "." + property.Name);

            foreach (string name in program.GetManifestResourceNames().Where(n => !n.EndsWith(".Properties.Resources.resources")))
            {
                string baseName = name.Substring(0, name.Length - ".resources".Length);
                Type owner = program.GetType(baseName);
                string className = baseName.Substring(baseName.LastIndexOf('.') + 1);
                // A part not built yet has no owner class: its set loads by name until it comes in.
                Assert.True(owner != null || !types.Any(t => t.Name == className), name + " is not named after its class");
                ResourceManager manager = owner != null ? new ComponentResourceManager(owner) : new ResourceManager(baseName, program);
                foreach (DictionaryEntry entry in manager.GetResourceSet(CultureInfo.InvariantCulture, true, false))
                    Assert.True(manager.GetObject((string)entry.Key) != null, name + ": " + entry.Key);
            }
        }
    }
}
