using System.ComponentModel;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// A label in the program's fonts and colours.
    /// </summary>
    [ToolboxItem(true)]
    public class XLabel : Label
    {
        private XFonts xFont = XFonts.Normal;
        private XColors xForeColor = XColors.LabelColor;

        public XLabel()
        {
            Font = xFont.GetFont();
            ForeColor = xForeColor.GetColor();
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XFonts.Normal)]
        public XFonts XFont
        {
            get { return xFont; }
            set { xFont = value; Font = value.GetFont(); }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XColors.LabelColor)]
        public XColors XForeColor
        {
            get { return xForeColor; }
            set { xForeColor = value; ForeColor = value.GetColor(); }
        }
    }

    /// <summary>
    /// A link label in the program's fonts and link colour.
    /// </summary>
    [ToolboxItem(true)]
    public class XLinkLabel : LinkLabel
    {
        private XFonts xFont = XFonts.Normal;

        public XLinkLabel()
        {
            Font = xFont.GetFont();
            LinkColor = XColors.LinkColor.GetColor();
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XFonts.Normal)]
        public XFonts XFont
        {
            get { return xFont; }
            set { xFont = value; Font = value.GetFont(); }
        }
    }

    /// <summary>
    /// A flat button in the program's colours.
    /// </summary>
    [ToolboxItem(true)]
    public class XButton : Button
    {
        public XButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = XColors.FrameColor.GetColor();
            BackColor = XColors.ButtonColor.GetColor();
            ForeColor = XColors.White.GetColor();
            Font = XFonts.Normal.GetFont();
        }
    }

    [ToolboxItem(true)]
    public class XCheckbox : CheckBox
    {
        public XCheckbox()
        {
            Font = XFonts.Normal.GetFont();
            ForeColor = XColors.ForeColor.GetColor();
        }
    }

    /// <summary>
    /// A group box whose title is XTitle.
    /// </summary>
    [ToolboxItem(true)]
    public class XGroupBox : GroupBox
    {
        public XGroupBox()
        {
            Font = XFonts.Normal.GetFont();
            ForeColor = XColors.GroupBoxColor.GetColor();
        }

        [Category("NORLETEC System properties")]
        public string XTitle
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
