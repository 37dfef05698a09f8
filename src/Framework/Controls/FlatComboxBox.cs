/*
 * Wraps a flat ComboBox in a user control that draws a frame on its own surface and passes the
 * inner box's data, text and drop-down settings through forwarding properties. Key presses, focus
 * and colour pass between the two: the inner box's key presses are re-raised as EditFieldKeyPress,
 * focus on the control moves to the inner box, and XBackColor paints both.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// A flat, framed combo box; key presses in its edit field are passed on as EditFieldKeyPress.
    /// </summary>
    [ToolboxItem(true)]
    public class FlatComboxBox : UserControl
    {
        private readonly ComboBox comboBox = new ComboBox();
        private XColors xBackColor = XColors.White;

        [Category("NORLETEC System events")]
        public event KeyPressEventHandler EditFieldKeyPress;

        public FlatComboxBox()
        {
            AutoSize = true;
            comboBox.FlatStyle = FlatStyle.Flat;
            comboBox.Dock = DockStyle.Top;
            comboBox.Font = XFonts.Large.GetFont();
            // Re-raises with this control as sender but the same argument object, so a subscriber
            // that sets Handled also stops the key in the inner box.
            comboBox.KeyPress += (s, e) => EditFieldKeyPress?.Invoke(this, e);
            comboBox.ItemHeight = comboBox.Font.Height + 6;
            // MeasureItem is raised only when DrawMode is OwnerDrawVariable, and DrawItem only in
            // an owner-draw mode; with the default Normal mode the inner box draws its own items.
            comboBox.MeasureItem += (s, e) => e.ItemHeight = comboBox.ItemHeight;
            comboBox.DrawItem += ComboBox_DrawItem;
            Controls.Add(comboBox);
            // Runs the setter once so the initial colour reaches both this control and the inner
            // box.
            XBackColor = xBackColor;
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XColors.White)]
        public XColors XBackColor
        {
            get { return xBackColor; }
            set { xBackColor = value; BackColor = comboBox.BackColor = value.GetColor(); }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return comboBox.Text; }
            set { comboBox.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource { get { return comboBox.DataSource; } set { comboBox.DataSource = value; } }

        public string DisplayMember { get { return comboBox.DisplayMember; } set { comboBox.DisplayMember = value; } }

        public string ValueMember { get { return comboBox.ValueMember; } set { comboBox.ValueMember = value; } }

        public DrawMode DrawMode { get { return comboBox.DrawMode; } set { comboBox.DrawMode = value; } }

        public int DropDownHeight { get { return comboBox.DropDownHeight; } set { comboBox.DropDownHeight = value; } }

        public ComboBoxStyle DropDownStyle { get { return comboBox.DropDownStyle; } set { comboBox.DropDownStyle = value; } }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            comboBox.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            XFramePanel.DrawFrame(e.Graphics, ClientRectangle, XFrameStyles.All);
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when the edit portion is drawn with nothing selected, and then only the
            // background is drawn; NoPrefix keeps an ampersand in item text literal.
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, comboBox.GetItemText(comboBox.Items[e.Index]), comboBox.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
    }
}
