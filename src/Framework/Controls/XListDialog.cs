/*
 * Shows a borderless form holding an owner-drawn, variable-height ListBox and closes it with a
 * DialogResult: OK on a click or Return, Cancel on Escape or on losing activation. Data binding
 * and selection pass straight through to the list, so the caller reads SelectedItem, SelectedValue
 * or SelectedDisplay after it closes. Subscribers of MeasureItemContent and DrawItemContent can
 * take over item measuring and drawing; without them each item is one font line plus 4 px high and
 * drawn as plain text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    public delegate void DrawItemContentEventHandler(object sender, DrawItemContentEventArgs e);

    public delegate void MeasureItemContentEventHandler(object sender, MeasureItemContentEventArgs e);

    /// <summary>
    /// A borderless drop-down list: a click or Return picks the item and closes it with OK,
    /// Escape or leaving it closes it with Cancel.
    /// </summary>
    [ToolboxItem(false)]
    public class XListDialog : Form
    {
        private readonly ListBox listBox = new ListBox();
        private XFonts xFont = XFonts.Normal;
        private XColors xForeColor = XColors.ForeColor;

        public event DrawItemContentEventHandler DrawItemContent;

        public event MeasureItemContentEventHandler MeasureItemContent;

        public XListDialog()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // KeyPreview lets the form's OnKeyDown see Return and Escape even though the list box
            // has the focus.
            KeyPreview = true;
            listBox.Dock = DockStyle.Fill;
            listBox.BorderStyle = BorderStyle.FixedSingle;
            listBox.IntegralHeight = false;
            listBox.DrawMode = DrawMode.OwnerDrawVariable;
            listBox.DrawItem += OnDrawItem;
            listBox.MeasureItem += OnMeasureItem;
            listBox.Click += (s, e) => Close(DialogResult.OK);
            Controls.Add(listBox);
            XFont = xFont;
        }

        public object DataSource { get { return listBox.DataSource; } set { listBox.DataSource = value; } }

        public string DisplayMember { get { return listBox.DisplayMember; } set { listBox.DisplayMember = value; } }

        public string ValueMember { get { return listBox.ValueMember; } set { listBox.ValueMember = value; } }

        public int SelectedIndex { get { return listBox.SelectedIndex; } set { listBox.SelectedIndex = value; } }

        public object SelectedItem { get { return listBox.SelectedItem; } set { listBox.SelectedItem = value; } }

        public object SelectedValue { get { return listBox.SelectedValue; } set { listBox.SelectedValue = value; } }

        /// <summary>
        /// Uses GetItemText so DisplayMember applies; gives an empty string, not null, when nothing
        /// is selected.
        /// </summary>
        public string SelectedDisplay => listBox.SelectedItem == null ? string.Empty : listBox.GetItemText(listBox.SelectedItem);

        public XFonts XFont
        {
            get { return xFont; }
            set { xFont = value; listBox.Font = value.GetFont(); }
        }

        public XColors XForeColor
        {
            get { return xForeColor; }
            set { xForeColor = value; listBox.ForeColor = value.GetColor(); }
        }

        private void Close(DialogResult result)
        {
            // DialogResult is set before closing, so OnDeactivate then finds it no longer None.
            DialogResult = result;
            Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Keys.Return == e.KeyCode) Close(DialogResult.OK);
            else if (Keys.Escape == e.KeyCode) Close(DialogResult.Cancel);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Only a visible form still without a result is cancelled, so a deactivation that
            // follows an OK close does not overwrite the result with Cancel.
            if (Visible && DialogResult == DialogResult.None) Close(DialogResult.Cancel);
        }

        private void OnMeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Defaults offered to the handler are the list's client width and the font height plus
            // 4, e.g. a 16 px font gives 20 px items; whatever the handler leaves in Width and
            // Height is used.
            var args = new MeasureItemContentEventArgs(e.Index, listBox.Items[e.Index], listBox.ClientSize.Width, listBox.Font.Height + 4, listBox.Font);
            MeasureItemContent?.Invoke(this, args);
            e.ItemWidth = args.Width;
            e.ItemHeight = args.Height;
        }

        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color fore = selected ? XColors.ListItemForeColorSelected.GetColor() : listBox.ForeColor;
            Color back = selected ? XColors.ListItemBackColorSelected.GetColor() : XColors.ListBackColor.GetColor();
            object item = listBox.Items[e.Index];
            // Without a DrawItemContent handler the item's background and text are drawn here;
            // with one, the handler draws everything, background included, from the passed colours
            // and bounds.
            if (DrawItemContent == null)
            {
                using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, e.Bounds);
                TextRenderer.DrawText(e.Graphics, listBox.GetItemText(item), listBox.Font, e.Bounds, fore, TextFormatFlags.VerticalCenter);
            }
            else DrawItemContent(this, new DrawItemContentEventArgs(e.Index, item, selected, e.Graphics, e.Bounds, fore, back, listBox.Font));
        }
    }
}
