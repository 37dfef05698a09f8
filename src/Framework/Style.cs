/*
 * Maps the named colour slots of XColors and the named fonts of XFonts to concrete values through
 * the extension methods GetColor and GetFont. Style then groups ready-made colours and fonts by
 * the window area that uses them. Every Style property is computed on each read by calling these
 * methods, so changing one case in a switch changes every area that uses that slot. DialogFormBase
 * takes its font and colours from Style.Default.
 */
using System.Drawing;

namespace Norletec.Framework
{
    /// <summary>
    /// The fixed values behind the named colour slots and the special colours of the main window.
    /// </summary>
    public static class XColorValues
    {
        /// <summary>
        /// This is the same blue as the NorletecBlue, GroupBoxColor and LinkColor slots, and Header
        /// and SettingsForm use it as their menu background.
        /// </summary>
        public static readonly Color MainFormDarkColor = Color.FromArgb(48, 112, 176);

        public static Color GetColor(this XColors color)
        {
            switch (color)
            {
                case XColors.ForeColor: return Color.FromArgb(32, 32, 32);
                case XColors.BackColor: return Color.FromArgb(244, 246, 248);
                case XColors.FrameColor: return Color.FromArgb(160, 168, 176);
                case XColors.GroupBoxColor: return Color.FromArgb(48, 112, 176);
                case XColors.LabelColor: return Color.FromArgb(96, 96, 96);
                case XColors.LinkColor: return Color.FromArgb(48, 112, 176);
                case XColors.ButtonColor: return Color.FromArgb(68, 126, 183);
                case XColors.ListBackColor: return Color.White;
                case XColors.ListRowBackColorNormal: return Color.White;
                case XColors.ListRowBackColorAlternate: return Color.FromArgb(240, 244, 248);
                case XColors.ListItemForeColorSelected: return Color.White;
                case XColors.ListItemBackColorSelected: return Color.FromArgb(68, 126, 183);
                case XColors.ListItem2ForeColorSelected: return Color.Black;
                case XColors.ListItem2BackColorSelected: return Color.FromArgb(200, 220, 240);
                case XColors.Black: return Color.Black;
                case XColors.White: return Color.White;
                case XColors.Red: return Color.Red;
                case XColors.RedDark: return Color.DarkRed;
                case XColors.Blue: return Color.Blue;
                case XColors.BlueDark: return Color.DarkBlue;
                case XColors.Green: return Color.Green;
                case XColors.GreenDark: return Color.DarkGreen;
                case XColors.Gray: return Color.Gray;
                case XColors.GrayLight: return Color.LightGray;
                case XColors.GrayDark: return Color.DimGray;
                case XColors.Yellow: return Color.Gold;
                case XColors.NorletecBlue: return Color.FromArgb(48, 112, 176);
                case XColors.NorletecBlueDark: return Color.FromArgb(32, 80, 128);
                // Any slot not listed above gets the light blue of ListItem2BackColorSelected.
                default: return Color.FromArgb(200, 220, 240);
            }
        }

        /// <summary>
        /// Each call creates a new Font object, and nothing here keeps or disposes it, so the
        /// caller owns it.
        /// </summary>
        public static Font GetFont(this XFonts font)
        {
            switch (font)
            {
                // Small, Normal, Large and Extra step from 9 to 16 pt in the Calibri face, and
                // each has a bold twin.
                case XFonts.Small: return new Font("Calibri", 9F);
                case XFonts.SmallBold: return new Font("Calibri", 9F, FontStyle.Bold);
                case XFonts.Normal: return new Font("Calibri", 11.25F);
                case XFonts.NormalBold: return new Font("Calibri", 11.25F, FontStyle.Bold);
                case XFonts.Large: return new Font("Calibri", 12F);
                case XFonts.LargeBold: return new Font("Calibri", 12F, FontStyle.Bold);
                case XFonts.Extra: return new Font("Calibri", 16F);
                case XFonts.ExtraBold: return new Font("Calibri", 16F, FontStyle.Bold);
                // The monospace fonts use the system's generic monospace family rather than a
                // named face.
                case XFonts.MonoNormal: return new Font(FontFamily.GenericMonospace, 10F);
                case XFonts.MonoLarge: return new Font(FontFamily.GenericMonospace, 12F);
                case XFonts.SymbolSmall: return new Font("Segoe UI Symbol", 9F);
                case XFonts.SymbolNormal: return new Font("Segoe UI Symbol", 11.25F);
                // Any other value gets the symbol face at 16 pt, the size of Extra.
                default: return new Font("Segoe UI Symbol", 16F);
            }
        }
    }

    /// <summary>
    /// Colours and fonts of the program's windows, grouped by where they are used.
    /// </summary>
    public static class Style
    {
        public static class Default
        {
            public static Color ForeColor => XColors.ForeColor.GetColor();
            public static Color BackColor => XColors.BackColor.GetColor();
            /// <summary>
            /// Each read calls GetFont anew, so a font property returns a fresh Font every time.
            /// </summary>
            public static Font FontNormal => XFonts.Normal.GetFont();
            /// <summary>
            /// This is the same font as FontNormal, but it is a separate Font object on each read.
            /// </summary>
            public static Font PopupMenuFont => XFonts.Normal.GetFont();
        }

        /// <summary>
        /// The header draws white text on MainFormDarkColor, and a selected item inverts this to
        /// dark blue text on the normal window background.
        /// </summary>
        public static class Header
        {
            public static Color ForeColor => Color.White;
            public static Color BackColor => XColorValues.MainFormDarkColor;
            public static Color ForeColorSelected => XColors.NorletecBlueDark.GetColor();
            public static Color BackColorSelected => XColors.BackColor.GetColor();
            public static Font Font => XFonts.Normal.GetFont();
            public static Font TitleFont => XFonts.ExtraBold.GetFont();
        }

        /// <summary>
        /// The settings menu repeats the header's colour scheme with the larger menu font, while
        /// the page area uses the default colours.
        /// </summary>
        public static class SettingsForm
        {
            public static Color ForeColor => XColors.ForeColor.GetColor();
            public static Color BackColor => XColors.BackColor.GetColor();
            public static Color MenuForeColor => Color.White;
            public static Color MenuBackColor => XColorValues.MainFormDarkColor;
            public static Color MenuForeColorMark => XColors.NorletecBlueDark.GetColor();
            public static Color MenuBackColorMark => XColors.BackColor.GetColor();
            public static Font MenuFont => XFonts.Large.GetFont();
        }

        /// <summary>
        /// This matches ListItemBackColorSelected, so a selection in XListBox looks like other
        /// selected list items.
        /// </summary>
        public static class XListBox
        {
            public static Color BackColorSelected => XColors.ListItemBackColorSelected.GetColor();
        }
    }
}
