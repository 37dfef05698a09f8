/*
 * Base for pages hosted by SettingsForm. SwitchPage sets the SettingsForm property when the page
 * is shown. While the page is active, each idle pass copies ShowApplyButton into the form's info
 * label visibility. Clicking that label applies and saves all pages.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Framework.Forms {
    /// <summary>
    /// Base for pages, which packed by page box in settings form
    /// </summary>
    public class SettingsPage : ProgramPage {
        /// <summary>
        /// False by default, so the info label stays hidden unless a page turns it on.
        /// </summary>
        private bool _showApplyButton = false;

        /// <summary>
        /// SettingsForm calls this before DoSaveConfig for each page. The default override does
        /// nothing.
        /// </summary>
        internal void DoApplyChanges() => OnApplyChanges();
        protected virtual void OnApplyChanges() {
        }

        /// <summary>
        /// Form wich packed this page
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected internal SettingsForm SettingsForm { get; internal set; }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected bool ShowApplyButton { get => _showApplyButton; set => _showApplyButton = value; }

        /// <summary>
        /// SwitchPage copies this into the header label on entry, so a later change only shows
        /// after the next switch.
        /// </summary>
        [System.ComponentModel.Category("NORLETEC System properties")]
        [System.ComponentModel.Description("Page title for headline")]
        public string PageHeaderTitle {
            get;
            set;
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Size DefaultSize {
            get => new Size(568, 486);
        }

        protected override void OnIdle() {
            base.OnIdle();
            // This stays null until the page has been shown once, so earlier idle passes do
            // nothing.
            if(this.SettingsForm != null) {
                this.SettingsForm.InfoLabelVisible = ShowApplyButton;
            }
        }
    }
}
