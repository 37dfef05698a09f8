using System.ComponentModel;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// Shows one of the program's images (blank placeholders here); used as a button it shows the
    /// hand cursor.
    /// </summary>
    [ToolboxItem(true)]
    public class XImageControl : Control
    {
        private XImages xImage = XImages.None;
        private bool xUseAsButton;

        public XImageControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(XImages.None)]
        public XImages XImage
        {
            get { return xImage; }
            set { xImage = value; Invalidate(); }
        }

        [Category("NORLETEC System properties")]
        [DefaultValue(false)]
        public bool XUseAsButton
        {
            get { return xUseAsButton; }
            set { xUseAsButton = value; Cursor = value ? Cursors.Hand : Cursors.Default; }
        }

    }
}
