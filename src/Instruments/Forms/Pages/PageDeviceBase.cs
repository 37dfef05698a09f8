/*
 * Base page for instrument pages that keeps one static AdxDevice shared by every derived page,
 * shows its details in a header laid out by the designer part, and handles connecting,
 * disconnecting and remembering the last connection settings. The idle timer's Tick calls DoIdle,
 * and OnIdle rewrites the header text boxes from ActiveDevice. ActionConnect runs a before hook,
 * the connect dialog and then the success and after hooks, catching and tracing each step's
 * exceptions on its own. On first entry a page reconnects with the remembered settings, and
 * leaving the page or closing the application disconnects.
 */
using System;
using Norletec.Diagnostics;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using Norletec.Framework.Forms;
using Norletec.Framework.Controls;
using Norletec.Xml;
using Norletec.Instruments.Forms.Dialogs;
using Norletec.Framework;
using Trace = Norletec.Diagnostics.Trace;

namespace Norletec.Instruments.Forms.Pages
{
    /// <summary>
	/// Basespace for ProgramPages dealing with instruments
    /// </summary>
    public partial class PageDeviceBase : ProgramPage
    {
        #region static

        /// <summary>
        /// Static, so every instance of this class and of all derived pages reads and replaces the
        /// same device.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static private AdxDevice activeDevice;

        /// <summary>
        /// One method serves both directions: when write is true the fields are stored under the
        /// global section, otherwise each ref argument is overwritten with the configured value.
        /// </summary>
        protected override void OnConfig(XmlConfig config, bool write, string xpath)
        {
            config.Exchange(write, XmlConfig.GlobalsXPath, "lastportname", ref LastPortName);
            config.Exchange(write, XmlConfig.GlobalsXPath, "lastbaudrate", ref LastBaudrate);

            // The address is exchanged as its IpString text and parsed back afterwards, so after a
            // read LastAddress holds the configured address.
            String addressstring = LastAddress.IpString;
            config.Exchange(write, XmlConfig.GlobalsXPath, "lastaddress", ref addressstring);  
            
            AdxAddress.TryParse(addressstring, out LastAddress);

            // The RTS state is exchanged through a local copy and then assigned back to the field.
            bool laststate = LastRtsState;
            config.Exchange(write, XmlConfig.GlobalsXPath, "lastrtsstate", ref laststate);
            LastRtsState = laststate;
        }

        /// <summary>
        /// Gets or sets device that is used on all pages inherited from this class
        /// </summary>
        protected internal static AdxDevice ActiveDevice
        {
            get => activeDevice;
            set => activeDevice = value;
        }

        #endregion
        #region IDLE 

        /// <summary>
        /// Reads ActiveDevice once so all boxes come from the same object; with no device every box
        /// shows a placeholder instead.
        /// </summary>
        protected override void OnIdle()
        {
            base.OnIdle();
            AdxDevice d = ActiveDevice;
            bool isnull = (d == null);
            XTextBoxName.Text = isnull ? "<device>" : d.Info.Name;
            XTextBoxPort.Text = isnull ? "<port status>" : String.Format("{0} {1}", d.PortName, d.Address);
            XTextBoxSerialNo.Text = isnull ? "<serial no>" : d.Info.SerialNo;
            XTextBoxModuleNo.Text = isnull ? "<module no>" : d.Info.ModuleNo;
            XTextBoxSoftware.Text = isnull ? "<sw version>" : d.Info.Software;
            XTextBoxHardware.Text = isnull ? "<hw version>" : d.Info.Hardware;
            XTextBoxBuildInfo.Text = isnull ? "<sw build info>" : d.Info.BuildInfo;
        }

        #endregion
        #region MENU

        /// <summary>
        /// Adds a single menu item whose click runs DeviceBootProgram on the shared device.
        /// </summary>
        protected internal override void OnMenuInitialize(Collection<MenuPanelItem> menuitems)
        {
            MenuPanelItem menuitem = new MenuPanelItem();
            menuitems.Add(menuitem);
            menuitem.Text = "Switch (un)bond compensation";

            menuitem.Click += delegate(object sender, EventArgs e)
            {
                DeviceBootProgram();
            };
        }

        /// <summary>
        /// Every get builds a new menu, so the caller owns and must dispose each one.
        /// </summary>
        public ContextMenuStrip NewContextMenuStrip
        {
            get
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.RenderMode = ToolStripRenderMode.System;
                menu.ShowImageMargin = false;
                menu.Font = XFonts.Large.GetFont();
                return menu;
            }
        }

        /// <summary>
        /// Anchors the menu under the icon's bottom-right corner and drops it down-left so it lines
        /// up with the icon's right edge; a 24x24 icon gives the point (24, 28).
        /// </summary>
        public void ShowContextMenuStrip(ContextMenuStrip menu, Control icon)
        {
            Point p = new Point(icon.Width, icon.Height + 4);
            menu.Show(icon, p, ToolStripDropDownDirection.BelowLeft);
        }

        /// <summary>
        /// Empty hooks that derived pages can override around a connect attempt.
        /// </summary>
        protected virtual void OnActionBeforeConnect()
        {
           
        }
        protected virtual void OnActionAfterConnect()
        {

        }

        protected virtual void OnActionConnectSuccess()
        {

        }

        #endregion
        #region UI EVENT HANDLERS
        #region Header Event Handlers

        /// <summary>
        /// The after hook runs after a success or after an exception in the dialog block, but not
        /// when the dialog is cancelled, because that return leaves the whole method.
        /// </summary>
        public virtual void ActionConnect()
        {
            try
            {
                OnActionBeforeConnect();
            }
            catch (Exception e)
            {
                Trace.Exc(e);
            }


            try
            {
                using DeviceConnectDialog dlg = new DeviceConnectDialog();
                // The current device is disconnected before the dialog opens and its baud rate and
                // address preset the dialog; on cancel it is left disconnected.
                if (ActiveDevice != null)
                {
                    ActiveDevice.Disconnect();
                    dlg.DeviceBaudrate = ActiveDevice.PortBaudrate;
                    dlg.DeviceAddress = ActiveDevice.Address;
                }

                DialogResult dr = dlg.ShowDialog(ThisProgram.MainForm);

                if (DialogResult.OK != dr) return;

                // The choices are stored in the Last fields before connecting, so OnConfig can
                // write them out even if Connect throws.
                LastPortName = dlg.AdxPortSelected.PortName;
                LastBaudrate = dlg.AdxPortSelected.Baudrate;
                LastAddress = dlg.DeviceAddress;
                LastRtsState = dlg.DeviceRtsState;
                // A new device replaces the shared one instead of reconfiguring the old instance,
                // so every page switches to it.
                ActiveDevice = new AdxDevice(null, LastPortName, LastBaudrate);
                ActiveDevice.Address = LastAddress;
                ActiveDevice.RtsState = LastRtsState;
                ActiveDevice.Connect();
                FooterStatusInfo("Device connected.");
                OnActionConnectSuccess();
            }
            catch (Exception e)
            {
                Trace.Exc(e);
                FooterStatusError(e.Message);
            }
            try
            {
                OnActionAfterConnect();
            }
            catch (Exception e)
            {
                Trace.Exc(e);
            }
        }


        /// <summary>
        /// Connects first if needed; any failure, including having no device, is caught and
        /// reported in the footer.
        /// </summary>
        private void DeviceBootProgram()
        {
            try
            {
                if (!ActiveDevice.IsConnected) ActiveDevice.Connect();
                ActiveDevice.BootProgram(10);
                FooterStatusInfo("Device boot program completed.");
            }
            catch(Exception e)
            {
                FooterStatusError("Device boot program failed.");
                Trace.Exc(e);
            }
        }

        /// <summary>
        /// Refreshes Info from the device before opening the dialog so it shows current values.
        /// </summary>
        private void ShowDeviceDetails()
        {
            try
            {
                if (!ActiveDevice.IsConnected) ActiveDevice.Connect();
                ActiveDevice.Info.FromDevice(1);
                using DeviceDetailsDialog dlg = new DeviceDetailsDialog(ActiveDevice);
                dlg.ShowDialog();
            }
            catch (Exception e)
            {
                FooterStatusError(e.Message);
                Trace.Exc(e);
            }
        }

        #endregion

        private void XButtonConnect_Click(object sender, EventArgs e)
        {
            ActionConnect();
        }

        private void XTimerIdle_Tick(object sender, EventArgs e)
        {
            DoIdle();
        }

        private void XLabelHeaderDetails_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDeviceDetails();
        }
        #endregion
        #region FORM EVENTS 

        /// <summary>
        /// Reconnects only on first entry and only if no page has created a device yet.
        /// </summary>
        protected override void OnEnterPage(bool firsttime)
        {
            base.OnEnterPage(firsttime);

            if (firsttime)
            {
                if (ActiveDevice != null) return;
                try
                {
                    ActiveDevice = new AdxDevice(null, LastPortName, LastBaudrate);
                    ActiveDevice.Address = LastAddress;
                    ActiveDevice.RtsState = LastRtsState;
                    ActiveDevice.Connect();
                }
                catch
                {
                    // A failed attempt clears the shared device so the header falls back to its
                    // placeholders.
                    ActiveDevice?.Disconnect();
                    ActiveDevice = null;
                }
            }
        }

        /// <summary>
        /// Leaving disconnects but keeps the device object, so the boot and details actions can
        /// reconnect it on demand.
        /// </summary>
        protected override void OnLeavePage()
        {
            base.OnLeavePage();
            ActiveDevice?.Disconnect();
        }

        protected override void OnApplicationClose()
        {
            base.OnApplicationClose();
            ActiveDevice?.Disconnect();
        }
        #endregion

        public PageDeviceBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the shared device with a new TDevice built through its parameterless
        /// constructor; it is not connected here.
        /// </summary>
        protected void CreateSpecificDevice<TDevice>() where TDevice: AdxDevice
        {
            ActiveDevice = (TDevice)Activator.CreateInstance(typeof(TDevice));
        }

        /// <summary>
        /// Defaults used until OnConfig reads stored values or the connect dialog supplies new
        /// ones.
        /// </summary>
        protected string LastPortName = AdxPort.AutoName;
        protected UInt32 LastBaudrate = AdxDevice.DefaultBaudrate;
        protected AdxAddress LastAddress = AdxAddress.Default;
        protected Boolean LastRtsState = false;

        protected bool ShowHeaderDetails
        {
            get => XLabelHeaderDetails.Visible;
            set => XLabelHeaderDetails.Visible = value;
        }
        
        /// <summary>
        /// The setter shows or hides the label and its box together, and the getter is true only
        /// when both are visible.
        /// </summary>
        protected bool ShowHeaderBuildInformation
        {
            get => XLabelBuildInfo.Visible && XTextBoxBuildInfo.Visible;
            set => XLabelBuildInfo.Visible = XTextBoxBuildInfo.Visible = value;
        }

        protected bool ShowHeaderModuleNo
        {
            get => XLabelModuleNo.Visible && XTextBoxModuleNo.Visible;
            set => XLabelModuleNo.Visible = XTextBoxModuleNo.Visible = value;
        }

        protected bool ShowHeaderHardware
        {
            get => XLabelHardware.Visible && XTextBoxHardware.Visible;
            set => XLabelHardware.Visible = XTextBoxHardware.Visible = value;
        }

        protected string HeaderConnectButtonText
        {
            get => XButtonConnect.Text;
            set => XButtonConnect.Text = value;
        }
        /// <summary>
        /// Disposes the designer container, which holds the idle timer, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
