using System.Windows.Forms;

namespace Norletec.Framework.Dialogs
{
    /// <summary>
    /// Base of the program's dialog windows: fixed frame, centred on its owner, in the program's
    /// font and colours.
    /// </summary>
    public class DialogFormBase : Form
    {
        public DialogFormBase()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Icon = ThisProgram.Icon;
            Font = Style.Default.FontNormal;
            ForeColor = Style.Default.ForeColor;
            BackColor = Style.Default.BackColor;
        }
    }
}
