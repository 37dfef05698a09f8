/*
 * A modal form that collects port, baudrate, address and RTS state. The constructor fills the port
 * list from Channel.GetPortNames and the baudrate presets, then writes the defaults through the
 * properties, which read and write the controls directly. The OK handler checks its input in
 * order, builds the AdxPort and sets DialogResult to OK, which closes the form; any failure is
 * shown in labelError and the form stays open.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Norletec.Framework;
using Norletec.Framework.Controls;
using Norletec.Framework.Dialogs;
using Norletec.Instruments.Communication;

namespace Norletec.Instruments.Forms.Dialogs
{
    /// <summary>
    /// Asks for port, baudrate, address and RTS state of the device to connect; OK is taken only
    /// with a valid baudrate and address.
    /// </summary>
    public class DeviceConnectDialog : DialogFormBase
    {
        /// <summary>
        /// Presets only: the baudrate box is editable, so a typed number is accepted too.
        /// </summary>
        private static readonly uint[] baudrates = { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600, 1000000 };

        private TableLayoutPanel layout;
        private XLabel labelPort;
        private XLabel labelBaudrate;
        private XLabel labelAddress;
        private ComboBox comboPort;
        private ComboBox comboBaudrate;
        private TextBox textAddress;
        private XCheckbox checkRts;
        private XLabel labelError;
        private FlowLayoutPanel flowButtons;
        private XButton buttonOk;
        private XButton buttonCancel;

        public DeviceConnectDialog()
        {
            InitializeComponent();
            comboPort.DataSource = Channel.GetPortNames();
            foreach (uint baudrate in baudrates) comboBaudrate.Items.Add(baudrate.ToString(CultureInfo.InvariantCulture));
            DeviceBaudrate = AdxDevice.DefaultBaudrate;
            DeviceAddress = AdxAddress.Default;
        }

        public uint DeviceBaudrate
        {
            // NumberStyles.None takes digits only, so "115200" gives 115200 while " 115200",
            // "115,200" or a value above uint.MaxValue give 0, which OK rejects.
            get => uint.TryParse(comboBaudrate.Text, NumberStyles.None, CultureInfo.InvariantCulture, out uint v) ? v : 0;
            set => comboBaudrate.Text = value.ToString(CultureInfo.InvariantCulture);
        }

        public AdxAddress DeviceAddress
        {
            // Unparsable text falls back to AdxAddress.Default here; OK parses the text itself, so
            // it never accepts this fallback.
            get => AdxAddress.TryParse(textAddress.Text, out AdxAddress address) ? address : AdxAddress.Default;
            set => textAddress.Text = value.IpString;
        }

        public bool DeviceRtsState
        {
            get => checkRts.Checked;
            set => checkRts.Checked = value;
        }

        /// <summary>
        /// The chosen port with the chosen baudrate; set when the dialog closes with OK.
        /// </summary>
        public AdxPort AdxPortSelected { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            comboBaudrate.Select(0, 0);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The port box is a drop-down list, so no item is selected when no port was found.
                if (comboPort.SelectedItem == null) throw new Exception("No port selected.");
                if (DeviceBaudrate == 0) throw new Exception("Invalid baudrate.");
                if (!AdxAddress.TryParse(textAddress.Text, out _)) throw new Exception("Invalid address, expected a.b.c.d.");
                // Creating the port does not open it.
                AdxPortSelected = AdxPort.Create((string)comboPort.SelectedItem, DeviceBaudrate);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                labelError.Text = ex.Message;
            }
        }

        private void InitializeComponent()
        {
            layout = new TableLayoutPanel();
            labelPort = new XLabel();
            labelBaudrate = new XLabel();
            labelAddress = new XLabel();
            comboPort = new ComboBox();
            comboBaudrate = new ComboBox();
            textAddress = new TextBox();
            checkRts = new XCheckbox();
            labelError = new XLabel();
            flowButtons = new FlowLayoutPanel();
            buttonOk = new XButton();
            buttonCancel = new XButton();
            layout.SuspendLayout();
            SuspendLayout();

            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layout.Dock = DockStyle.Fill;
            layout.Padding = new Padding(12);
            layout.Controls.Add(labelPort, 0, 0);
            layout.Controls.Add(comboPort, 1, 0);
            layout.Controls.Add(labelBaudrate, 0, 1);
            layout.Controls.Add(comboBaudrate, 1, 1);
            layout.Controls.Add(labelAddress, 0, 2);
            layout.Controls.Add(textAddress, 1, 2);
            layout.Controls.Add(checkRts, 1, 3);
            layout.Controls.Add(labelError, 0, 4);
            layout.SetColumnSpan(labelError, 2);
            layout.Controls.Add(flowButtons, 0, 5);
            layout.SetColumnSpan(flowButtons, 2);

            labelPort.Text = "Port:";
            labelPort.Anchor = AnchorStyles.Left;
            labelPort.AutoSize = true;
            labelBaudrate.Text = "Baudrate:";
            labelBaudrate.Anchor = AnchorStyles.Left;
            labelBaudrate.AutoSize = true;
            labelAddress.Text = "Address:";
            labelAddress.Anchor = AnchorStyles.Left;
            labelAddress.AutoSize = true;
            comboPort.Name = "comboPort";
            comboPort.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPort.Dock = DockStyle.Fill;
            comboBaudrate.Name = "comboBaudrate";
            comboBaudrate.DropDownStyle = ComboBoxStyle.DropDown;
            comboBaudrate.Dock = DockStyle.Fill;
            textAddress.Name = "textAddress";
            textAddress.Dock = DockStyle.Fill;
            checkRts.Name = "checkRts";
            checkRts.Text = "RTS on";
            checkRts.AutoSize = true;
            labelError.Name = "labelError";
            labelError.XForeColor = XColors.Red;
            labelError.AutoSize = true;

            flowButtons.FlowDirection = FlowDirection.RightToLeft;
            flowButtons.Dock = DockStyle.Fill;
            flowButtons.AutoSize = true;
            flowButtons.Controls.Add(buttonCancel);
            flowButtons.Controls.Add(buttonOk);
            buttonOk.Name = "buttonOk";
            buttonOk.Text = "Connect";
            buttonOk.Size = new System.Drawing.Size(100, 30);
            buttonOk.Click += buttonOk_Click;
            buttonCancel.Text = "Cancel";
            buttonCancel.Size = new System.Drawing.Size(100, 30);
            buttonCancel.DialogResult = DialogResult.Cancel;

            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(380, 230);
            Controls.Add(layout);
            Text = "Connect device";
            layout.ResumeLayout(false);
            layout.PerformLayout();
            ResumeLayout(false);
        }
    }
}
