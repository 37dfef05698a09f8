/*
 * Paints a single glyph from an icon font, centred in a hand-cursor control, sized to half its
 * height and coloured from XForeColor. Setting XIcon or XForeColor repaints; with XIcon None only
 * the background is drawn.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// Icons of the Segoe MDL2 Assets font by their glyph code.
    /// </summary>
    public enum XMdlIcon
    {
        None = 0,
        StatusErrorFull = 0xEB90
    }

    /// <summary>
    /// A clickable icon drawn from the MDL2 icon font in XForeColor, with the hand cursor.
    /// </summary>
    [ToolboxItem(true)]
    public class XActionIcon : Control
    {
        private const string IconFontName = "Segoe MDL2 Assets";
        private XColors xForeColor = XColors.ForeColor;
        private XMdlIcon xIcon = XMdlIcon.None;

        public XActionIcon()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
            ForeColor = xForeColor.GetColor();
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XColors.ForeColor)]
        public XColors XForeColor
        {
            get { return xForeColor; }
            set { xForeColor = value; ForeColor = value.GetColor(); Invalidate(); }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XMdlIcon.None)]
        public XMdlIcon XIcon
        {
            get { return xIcon; }
            set { xIcon = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (XMdlIcon.None == xIcon) return;
            // Font size is half the control height in pixels, e.g. a control 40 px high gives a 20
            // px glyph.
            using (Font font = new Font(IconFontName, Height * 0.5f, GraphicsUnit.Pixel))
            {
                // When the family is not installed, the Font constructor substitutes another one,
                // so a differing name means the glyph cannot be drawn and the fallback below runs
                // instead.
                if (font.Name == IconFontName)
                {
                    // The enum value is used as the glyph's code point, cast straight to a char.
                    TextRenderer.DrawText(e.Graphics, ((char)xIcon).ToString(), font, ClientRectangle, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                    return;
                }
            }
            // Without the icon font the error mark is drawn as a filled circle with a cross.
            Rectangle r = Rectangle.Inflate(ClientRectangle, -3, -3);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(ForeColor)) e.Graphics.FillEllipse(brush, r);
            using (var pen = new Pen(BackColor, 2))
            {
                // The cross is inset a quarter of the circle on each side: for a 24 px square
                // client, r is 18 px at (3,3), d is 4 and the lines run from (7,7) to (17,17); the
                // pen uses BackColor so the cross is cut out of the filled circle.
                int d = r.Width / 4;
                e.Graphics.DrawLine(pen, r.Left + d, r.Top + d, r.Right - d, r.Bottom - d);
                e.Graphics.DrawLine(pen, r.Right - d, r.Top + d, r.Left + d, r.Bottom - d);
            }
        }
    }
}
