/*
 * Shows settings pages in a dialog, with a menu of page buttons on the left and one page at a time
 * in the client panel. The constructor styles the menu and builds the About and Development pages.
 * OnLoad binds the other ten buttons to Manager's pages and opens the first one. From then on,
 * menu clicks go through SwitchPage.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Norletec.Diagnostics;
using Norletec.Framework.Pages;

namespace Norletec.Framework.Forms {
    public partial class SettingsForm : DpiAwareBaseForm {
        private readonly Button[] _menuButtons;

        public SettingsForm() {
            InitializeComponent();
            // Cancel is the starting result. Only the apply-and-save path in panelMenuHeader_Click
            // sets OK.
            DialogResult = DialogResult.Cancel;
            Icon = ThisProgram.Icon;
            Text = ThisProgram.FormHeadline + (!ThisProgram.IsDebugMode ? a.hd.eyh() : a.hd.eyg());
            Font = Style.Default.FontNormal;
            ForeColor = Style.SettingsForm.ForeColor;
            BackColor = Style.SettingsForm.BackColor;
            panelMenu.Font = Style.SettingsForm.MenuFont;
            panelMenu.ForeColor = Style.SettingsForm.MenuForeColor;
            panelMenu.BackColor = Style.SettingsForm.MenuBackColor;
            // The array order is the menu order. For the first ten entries it is also the index
            // into Manager's page list, and SwitchPage walks the array to highlight the button
            // whose Tag is the new page.
            _menuButtons = new Button[] {
                buttonPageApp, buttonPageDevice, buttonPageOnline, buttonPageIO, buttonPageMotion, buttonPageVISCA,
                buttonPageService, buttonPageLicense, buttonPageDownload, buttonPageUpload, buttonPageAbout, buttonPageDevelopment
            };
            foreach(var btn in _menuButtons) {
                btn.Font = Style.SettingsForm.MenuFont;
                btn.ForeColor = Style.SettingsForm.MenuForeColor;
                btn.BackColor = Style.SettingsForm.MenuBackColor;
            }
            buttonPageAbout.Text = a.hd.eyi();
            buttonPageAbout.Tag = new SettingsPageAbout();
            buttonPageDevelopment.Text = a.hd.eyj();
            buttonPageDevelopment.Tag = new SettingsPageDevelopment();
            buttonPageDevelopment.Visible = ThisProgram.IsDebugMode;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            try {
                // the last two buttons (about, development) keep their own pages
                for(int i = 0; i < _menuButtons.Length - 2; i++) {
                    var btn = _menuButtons[i];
                    // Buttons past the end of Manager's list get null and are hidden. With three
                    // pages, buttons 0 to 2 show pages 0 to 2 and buttons 3 to 9 vanish.
                    var page = i > Manager.GetSettingsPages().Count - 1 ? null : Manager.GetSettingsPages()[i];
                    btn.Tag = page;
                    btn.Text = page?.PageTitleText;
                    btn.Visible = page != null;
                }
                // If Manager supplies no pages, the About page opens instead.
                if(_menuButtons[0].Tag != null)
                    SwitchPage((SettingsPage)_menuButtons[0].Tag);
                else
                    SwitchPage((SettingsPage)buttonPageAbout.Tag);
                FormInfoLabel.Select();
            } catch(Exception ex) {
                Trace.Exc(ex);
            }
        }

        protected override void OnClosing(CancelEventArgs e) {
            try {
                base.OnClosing(e);
                // A page that refuses to leave keeps the form open, and this also stops the Close
                // call in panelMenuHeader_Click.
                if(ActivePage != null)
                    e.Cancel = !ActivePage.DoCanLeavePage();
            } catch(Exception ex) {
                Trace.Exc(ex);
            }
        }

        protected override void OnClosed(EventArgs e) {
            try {
                base.OnClosed(e);
                ActivePage?.DoLeavePage();
            } catch(Exception ex) {
                Trace.Exc(ex);
            }
        }

        /// <summary>
        /// Every page is applied and saved. A failure stops the remaining pages, is logged, and
        /// the dialog closes without OK.
        /// </summary>
        private void panelMenuHeader_Click(object sender, EventArgs e) {
            try {
                try {
                    // Each page is applied and then saved before the next page is touched. A
                    // failure therefore leaves earlier pages saved and later ones unchanged.
                    foreach(SettingsPage page in Manager.GetSettingsPages()) {
                        page.DoApplyChanges();
                        page.DoSaveConfig();
                    }
                    DialogResult = DialogResult.OK;
                } catch(Exception ex) {
                    Trace.Exc(ex);
                }
            } finally {
                Close();
            }
        }

        private void buttonPageX_Click(object sender, EventArgs e) {
            try {
                // Each menu button's Tag holds its page, set in the constructor or in OnLoad.
                var page = (SettingsPage)((Button)sender).Tag;
                SwitchPage(page);
            } catch(Exception ex) {
                Trace.Exc(ex);
            }
        }
    }
}
