using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class ReflectionEditTests
    {
        class Target
        {
            private string engine = "first";
            public static string lastLink;

            private static void RunLink(string link)
            {
                lastLink = link;
            }

            private int Twice(int n)
            {
                return 2 * n;
            }
        }

        [Fact]
        public void ReachesAPrivateFieldAndAStaticMethodByName()
        {
            object target = new Target();

            Assert.Equal("first", target.GetFieldValue("engine"));
            ReflectionEdit.SetFieldValue(target, "engine", "second");
            Assert.Equal("second", ReflectionEdit.GetFieldValue(target, "engine"));

            target.LoadMethod("RunLink", "http://sharetv.org/shows/lost");
            Assert.Equal("http://sharetv.org/shows/lost", Target.lastLink);
            Assert.Equal(6, target.LoadMethod("Twice", 3));
        }
    }
}
