using System.Drawing;
using System.Drawing.Text;

namespace PelbeRix
{
    public class Fonts
    {
        public static bool IsFontInstalled(string name)
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (FontFamily family in fonts.Families)
                    if (family.Name == name)
                        return true;
            }
            return false;
        }
    }
}
