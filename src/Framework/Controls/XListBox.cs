/*
 * Provides an owner-drawn ListBox whose items are painted inside a padding with a selection
 * colour, and a framed control that hosts it above an optional hint label. The item height follows
 * the font and the padding and is recomputed whenever either changes. The host forwards data
 * binding, selection and font to the inner list and re-raises its double-click as its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// A borderless list in the program's fonts and colours; each item is drawn inside
    /// XListPadding.
    /// </summary>
    [ToolboxItem(true)]
    public class XListBox : ListBox
    {
        private XFonts xFont = XFonts.Normal;
        private Padding xListPadding = new Padding(4, 2, 4, 2);

        public XListBox()
        {
            BorderStyle = BorderStyle.None;
            // IntegralHeight off lets a docked list fill any height instead of snapping to whole
            // items; OwnerDrawFixed routes painting through OnDrawItem with a single ItemHeight.
            IntegralHeight = false;
            DrawMode = DrawMode.OwnerDrawFixed;
            ForeColor = XColors.ForeColor.GetColor();
            XFont = xFont;
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XFonts.Normal)]
        public XFonts XFont
        {
            get { return xFont; }
            set { xFont = value; Font = value.GetFont(); UpdateItemHeight(); }
        }

        [Category("NORLETEC System properties")]
        public Padding XListPadding
        {
            get { return xListPadding; }
            set { xListPadding = value; UpdateItemHeight(); }
        }

        private void UpdateItemHeight()
        {
            // ListBox rejects an ItemHeight above 255, hence the cap; e.g. font height 15 + 4 +
            // the default vertical padding of 4 gives 23.
            ItemHeight = Math.Min(255, Font.Height + 4 + xListPadding.Vertical);
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Guards index -1, which a list draws when it has no items, and any index past the
            // current item count.
            if (e.Index < 0 || e.Index >= Items.Count) return;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (var back = new SolidBrush(selected ? Style.XListBox.BackColorSelected : BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            // The text area is the item bounds shrunk by XListPadding on each side; long text ends
            // in an ellipsis.
            Rectangle r = new Rectangle(e.Bounds.X + xListPadding.Left, e.Bounds.Y + xListPadding.Top,
                e.Bounds.Width - xListPadding.Horizontal, e.Bounds.Height - xListPadding.Vertical);
            Color fore = selected ? XColors.ListItemForeColorSelected.GetColor() : ForeColor;
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, r, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>
    /// A framed list with a hint text below it.
    /// </summary>
    [ToolboxItem(true)]
    public class XListControl : XFramePanel
    {
        private readonly XListBox listBox = new XListBox();
        private readonly XLabel hintLabel = new XLabel();

        public XListControl()
        {
            XFrameStyle = XFrameStyles.All;
            // One pixel of padding keeps the docked children inside the frame line drawn on the
            // panel edge.
            Padding = new Padding(1);
            listBox.Dock = DockStyle.Fill;
            listBox.DoubleClick += (s, e) => OnDoubleClick(e);
            hintLabel.Dock = DockStyle.Bottom;
            hintLabel.XFont = XFonts.Small;
            hintLabel.TextAlign = ContentAlignment.MiddleCenter;
            hintLabel.AutoSize = false;
            hintLabel.Height = 20;
            hintLabel.Visible = false;
            // The list is added before the hint, so the later-added bottom-docked label is laid
            // out first and the fill-docked list takes the remaining space.
            Controls.Add(listBox);
            Controls.Add(hintLabel);
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XFonts.Normal)]
        public XFonts XFont
        {
            get { return listBox.XFont; }
            set { listBox.XFont = value; }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue("")]
        public string XHintText
        {
            get { return hintLabel.Text; }
            // Hides the label for null or empty text so the list takes the full height.
            set { hintLabel.Text = value; hintLabel.Visible = !string.IsNullOrEmpty(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource { get { return listBox.DataSource; } set { listBox.DataSource = value; } }

        public string DisplayMember { get { return listBox.DisplayMember; } set { listBox.DisplayMember = value; } }

        public string ValueMember { get { return listBox.ValueMember; } set { listBox.ValueMember = value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem { get { return listBox.SelectedItem; } set { listBox.SelectedItem = value; } }
    }
}
