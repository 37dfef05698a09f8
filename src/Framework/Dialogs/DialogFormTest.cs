using System.Drawing.Design;
using System.Windows.Forms;

namespace Norletec.Framework.Dialogs {
    /// <summary>
    /// Dialogwindow for test purpose
    /// </summary>
    public partial class DialogFormTest : DialogFormBase {

        /// <summary>
        /// Default constructor
        /// </summary>
        public DialogFormTest() {
            // Has no behaviour of its own beyond the base dialog and its designer setup.
            InitializeComponent();
        }
    }
}
