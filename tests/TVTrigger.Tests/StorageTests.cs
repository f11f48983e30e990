using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class StorageTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "tvt-" + Guid.NewGuid().ToString("N"));

        public StorageTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EncryptedXmlReadsBackAndIsNotPlainText()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<AllShows><Show><Name>Lost &amp; Found</Name></Show></AllShows>");
            string file = Path.Combine(dir, "GeneralInfo.tvt");

            Encryption.EncryptXML(file, doc);

            Assert.DoesNotContain("Lost", File.ReadAllText(file));
            XmlDocument back = new XmlDocument();
            back.LoadXml(Encryption.DecryptXML(file));
            Assert.Equal("Lost & Found", back.SelectSingleNode("/AllShows/Show/Name").InnerText);
            File.WriteAllText(file, "not base64");
            Assert.Equal("", Encryption.DecryptXML(file));
        }

        [Fact]
        public void ZipKeepsFilesAndFoldersAndSkipsIgnoredEntries()
        {
            string src = Path.Combine(dir, "src");
            Directory.CreateDirectory(Path.Combine(src, "Shows"));
            File.WriteAllText(Path.Combine(src, "Shows", "Info.tvt"), "info");
            File.WriteAllText(Path.Combine(src, "a.txt"), "a");
            File.WriteAllText(Path.Combine(src, "b.txt"), "b");
            string zip = Path.Combine(dir, "update.zip");

            Compression.Compress(new List<string> { Path.Combine(src, "Shows") },
                new List<string> { Path.Combine(src, "a.txt"), Path.Combine(src, "b.txt") }, zip);
            string outDir = Path.Combine(dir, "out");
            Compression.Decompress(zip, outDir, new List<string> { "b.txt" }, new List<string>());

            Assert.Equal("a", File.ReadAllText(Path.Combine(outDir, "a.txt")));
            Assert.False(File.Exists(Path.Combine(outDir, "b.txt")));
            Assert.Equal("info", File.ReadAllText(Path.Combine(outDir, "Shows", "Info.tvt")));
        }
    }
}
