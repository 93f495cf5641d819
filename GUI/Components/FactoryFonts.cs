using System.Collections.Generic;
using System.Drawing;

namespace Ixrorio.GUI.Components
{
    /// <summary>The kinds of font the program's panels use.</summary>
    public enum Fonts
    {
        SansSerif,
        SerifDecision
    }

    /// <summary>Makes the fonts of the kinds the panels ask for, from the families installed.</summary>
    public static class FactoryFonts
    {
        private static readonly Dictionary<Fonts, FontFamily> families = new Dictionary<Fonts, FontFamily>
        {
            { Fonts.SansSerif, FontFamily.GenericSansSerif },
            { Fonts.SerifDecision, FontFamily.GenericSerif }
        };

        public static Font GetFont(Fonts kind, float size)
        {
            return new Font(families[kind], size);
        }
    }
}
