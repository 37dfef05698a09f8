/*
 * Defines a device page that has no controls beyond its title. It registers one menu panel entry
 * that calls OnShow. Any exception raised in OnShow is shown as a footer error and also sent to
 * the trace. The layout is only named, titled and laid out between SuspendLayout and ResumeLayout,
 * and configuration is ignored.
 */
using Norletec.Diagnostics;
using Norletec.Framework;
using Norletec.Framework.Bases;
using Norletec.Framework.Controls;
using Norletec.Framework.Forms;
using Norletec.Framework.Runtime;
using Norletec.Instruments.Framework;
using Norletec.Xml;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norletec.Instruments.Forms.Pages
{
    public class PageDeviceXXX : PageDeviceBase
    {
        #region Init And Dispose

        private IContainer components = null;

        public PageDeviceXXX()
        {
            InitializeComponent();

        }

        private void OnXXX(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        #endregion

        #region IDisposable 成员



        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);

        }

        #endregion

        #region 界面生成

        /// <summary>
        /// Only the name and the page title are set, so the page body stays empty.
        /// </summary>
        private void InitializeComponent()
        {

            this.SuspendLayout();

            this.Name = "PageDeviceXXX";
            PageTitleText = FX.PageDeviceXXX_Title;

            this.ResumeLayout(false);
            this.PerformLayout();


        }

        #endregion

        #region Tool Method

        private void OnShow()
        {
            try
            {

            }
            catch (Exception exc)
            {
                // The message goes to the footer for the user, and the full exception goes to the
                // trace.
                FooterStatusError(exc.Message);
                Trace.Exc(exc);
            }
        }

        #endregion

        #region Config

        protected override void OnConfig(XmlConfig config, bool write, string xpath)
        {

        }

        #endregion

        #region Idle

        protected override void OnIdle()
        {
            base.OnIdle();
        }

        #endregion

        #region Menu

        /// <summary>
        /// Appends one entry after whatever the base class adds. The entry's text and click handler
        /// are assigned after it joins the collection.
        /// </summary>
        protected internal override void OnMenuInitialize(System.Collections.ObjectModel.Collection<MenuPanelItem> menuitems)
        {
            base.OnMenuInitialize(menuitems);

            MenuPanelItem item = new MenuPanelItem();
            menuitems.Add(item);
            item.Text = FX.Norletec_Regional_Xxx;
            item.Click += (o, e) => { OnShow(); };
        }

        #endregion
    }
}
