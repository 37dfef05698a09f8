using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// Which edges of a control get a frame line.
    /// </summary>
    public enum XFrameStyles
    {
        None,
        All,
        Bottom
    }

    /// <summary>
    /// A panel that draws its frame lines in the frame colour.
    /// </summary>
    [ToolboxItem(true)]
    public class XFramePanel : Panel
    {
        private XFrameStyles xFrameStyle = XFrameStyles.None;

        public XFramePanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XFrameStyles.None)]
        public XFrameStyles XFrameStyle
        {
            get { return xFrameStyle; }
            set { xFrameStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawFrame(e.Graphics, ClientRectangle, xFrameStyle);
        }

        internal static void DrawFrame(Graphics g, Rectangle r, XFrameStyles style)
        {
            using (Pen pen = new Pen(XColors.FrameColor.GetColor()))
            {
                if (XFrameStyles.All == style) g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                else if (XFrameStyles.Bottom == style) g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
            }
        }
    }

    /// <summary>
    /// A framed text box in the program's fonts and colours.
    /// </summary>
    [ToolboxItem(true)]
    public class XTextEditBox : XFramePanel
    {
        private readonly TextBox textBox = new TextBox();
        private XFonts xFont = XFonts.Normal;
        private XColors xForeColor = XColors.ForeColor;
        private XColors xBackColor = XColors.White;

        public XTextEditBox()
        {
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(textBox);
            XFont = xFont;
            XForeColor = xForeColor;
            XBackColor = xBackColor;
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XFonts.Normal)]
        public XFonts XFont
        {
            get { return xFont; }
            set { xFont = value; textBox.Font = value.GetFont(); }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XColors.ForeColor)]
        public XColors XForeColor
        {
            get { return xForeColor; }
            set { xForeColor = value; ForeColor = textBox.ForeColor = value.GetColor(); }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XColors.White)]
        public XColors XBackColor
        {
            get { return xBackColor; }
            set { xBackColor = value; BackColor = textBox.BackColor = value.GetColor(); }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(false)]
        public bool XReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; textBox.BackColor = BackColor; }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(false)]
        public bool XMultiLine
        {
            get { return textBox.Multiline; }
            set { textBox.Multiline = value; textBox.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }

        protected override void OnForeColorChanged(System.EventArgs e)
        {
            base.OnForeColorChanged(e);
            textBox.ForeColor = ForeColor;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (textBox.Multiline) return base.GetPreferredSize(proposedSize);
            return new Size(proposedSize.Width, textBox.PreferredHeight + Padding.Vertical);
        }
    }
}
