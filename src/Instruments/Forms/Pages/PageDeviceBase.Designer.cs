namespace Norletec.Instruments.Forms.Pages
{
    partial class PageDeviceBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.XButtonConnect = new Norletec.Framework.Controls.XButton();
            this.XTextBoxName = new Norletec.Framework.Controls.XTextEditBox();
            this.XTextBoxPort = new Norletec.Framework.Controls.XTextEditBox();
            this.XLabelName = new Norletec.Framework.Controls.XLabel();
            this.XTextBoxSerialNo = new Norletec.Framework.Controls.XTextEditBox();
            this.XLabelSerialNo = new Norletec.Framework.Controls.XLabel();
            this.XTextBoxSoftware = new Norletec.Framework.Controls.XTextEditBox();
            this.XLabelHardware = new Norletec.Framework.Controls.XLabel();
            this.XLabelModuleNo = new Norletec.Framework.Controls.XLabel();
            this.XTextBoxModuleNo = new Norletec.Framework.Controls.XTextEditBox();
            this.XTextBoxHardware = new Norletec.Framework.Controls.XTextEditBox();
            this.XFramePanelDevice = new Norletec.Framework.Controls.XFramePanel();
            this.TablePanelDevice = new System.Windows.Forms.TableLayoutPanel();
            this.XLabelHeaderDetails = new Norletec.Framework.Controls.XLinkLabel();
            this.XLabelBuildInfo = new Norletec.Framework.Controls.XLabel();
            this.XTextBoxBuildInfo = new Norletec.Framework.Controls.XTextEditBox();
            this.XFramePanelBase = new System.Windows.Forms.TableLayoutPanel();
            this.XTimerIdle = new System.Windows.Forms.Timer(this.components);
            this.XFramePanelDevice.SuspendLayout();
            this.TablePanelDevice.SuspendLayout();
            this.XFramePanelBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // XButtonConnect
            // 
            this.XButtonConnect.AutoSize = true;
            this.XButtonConnect.Dock = System.Windows.Forms.DockStyle.Right;
            this.XButtonConnect.Location = new System.Drawing.Point(826, 0);
            this.XButtonConnect.Margin = new System.Windows.Forms.Padding(0);
            this.XButtonConnect.Name = "XButtonConnect";
            this.XButtonConnect.Size = new System.Drawing.Size(100, 30);
            this.XButtonConnect.TabIndex = 0;
            this.XButtonConnect.Text = "Connect";
            this.XButtonConnect.Click += new System.EventHandler(this.XButtonConnect_Click);
            // 
            // XTextBoxName
            // 
            this.XTextBoxName.Dock = System.Windows.Forms.DockStyle.Top;
            this.XTextBoxName.Location = new System.Drawing.Point(3, 1);
            this.XTextBoxName.Name = "XTextBoxName";
            this.XTextBoxName.Size = new System.Drawing.Size(190, 24);
            this.XTextBoxName.TabIndex = 1;
            this.XTextBoxName.Text = "<device name>";
            this.XTextBoxName.XBackColor = Norletec.Framework.XColors.BackColor;
            this.XTextBoxName.XFont = Norletec.Framework.XFonts.Large;
            this.XTextBoxName.XForeColor = Norletec.Framework.XColors.NorletecBlueDark;
            this.XTextBoxName.XReadOnly = true;
            // 
            // XTextBoxPort
            // 
            this.XTextBoxPort.AutoSize = true;
            this.XTextBoxPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.XTextBoxPort.Location = new System.Drawing.Point(3, 31);
            this.XTextBoxPort.Name = "XTextBoxPort";
            this.XTextBoxPort.Size = new System.Drawing.Size(190, 22);
            this.XTextBoxPort.TabIndex = 1;
            this.XTextBoxPort.Text = "<port>";
            this.XTextBoxPort.XBackColor = Norletec.Framework.XColors.BackColor;
            this.XTextBoxPort.XReadOnly = true;
            // 
            // XLabelName
            // 
            this.XLabelName.AutoSize = true;
            this.XLabelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.XLabelName.Location = new System.Drawing.Point(199, 3);
            this.XLabelName.Name = "XLabelName";
            this.XLabelName.Size = new System.Drawing.Size(75, 17);
            this.XLabelName.TabIndex = 1;
            this.XLabelName.Text = "Serial No:";
            // 
            // XTextBoxSerialNo
            // 
            this.XTextBoxSerialNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.XTextBoxSerialNo.Location = new System.Drawing.Point(280, 1);
            this.XTextBoxSerialNo.Name = "XTextBoxSerialNo";
            this.XTextBoxSerialNo.Size = new System.Drawing.Size(140, 22);
            this.XTextBoxSerialNo.TabIndex = 1;
            this.XTextBoxSerialNo.Text = "<serialno>";
            this.XTextBoxSerialNo.XBackColor = Norletec.Framework.XColors.BackColor;
            this.XTextBoxSerialNo.XReadOnly = true;
            // 
            // XLabelSerialNo
            // 
            this.XLabelSerialNo.AutoSize = true;
            this.XLabelSerialNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.XLabelSerialNo.Location = new System.Drawing.Point(436, 3);
            this.XLabelSerialNo.Name = "XLabelSerialNo";
            this.XLabelSerialNo.Size = new System.Drawing.Size(59, 17);
            this.XLabelSerialNo.TabIndex = 1;
            this.XLabelSerialNo.Text = "Version:";
            // 
            // XTextBoxSoftware
            // 
            this.XTextBoxSoftware.Dock = System.Windows.Forms.DockStyle.Top;
            this.XTextBoxSoftware.Location = new System.Drawing.Point(501, 1);
            this.XTextBoxSoftware.Name = "XTextBoxSoftware";
            this.XTextBoxSoftware.Size = new System.Drawing.Size(100, 22);
            this.XTextBoxSoftware.TabIndex = 1;
            this.XTextBoxSoftware.Text = "<version>";
            this.XTextBoxSoftware.XBackColor = Norletec.Framework.XColors.BackColor;
            this.XTextBoxSoftware.XReadOnly = true;
            // 
            // XLabelHardware
            // 
            this.XLabelHardware.AutoSize = true;
            this.XLabelHardware.Dock = System.Windows.Forms.DockStyle.Top;
            this.XLabelHardware.Location = new System.Drawing.Point(617, 3);
            this.XLabelHardware.Name = "XLabelHardware";
            this.XLabelHardware.Size = new System.Drawing.Size(65, 17);
            this.XLabelHardware.TabIndex = 1;
            this.XLabelHardware.Text = "Hardware:";
            // 
            // XLabelModuleNo
            // 
            this.XLabelModuleNo.AutoSize = true;
            this.XLabelModuleNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.XLabelModuleNo.Location = new System.Drawing.Point(199, 33);
            this.XLabelModuleNo.Name = "XLabelModuleNo";
            this.XLabelModuleNo.Size = new System.Drawing.Size(75, 17);
            this.XLabelModuleNo.TabIndex = 1;
            this.XLabelModuleNo.Text = "Module No:";
            // 
            // XTextBoxModuleNo
            // 
            this.XTextBoxModuleNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.XTextBoxModuleNo.Location = new System.Drawing.Point(280, 31);
            this.XTextBoxModuleNo.Name = "XTextBoxModuleNo";
            this.XTextBoxModuleNo.Size = new System.Drawing.Size(140, 22);
            this.XTextBoxModuleNo.TabIndex = 1;
            this.XTextBoxModuleNo.Text = "<module no>";
            this.XTextBoxModuleNo.XBackColor = Norletec.Framework.XColors.BackColor;
            this.XTextBoxModuleNo.XReadOnly = true;
            // 
            // XTextBoxHardware
            // 
            this.XTextBoxHardware.Dock = System.Windows.Forms.DockStyle.Top;
            this.XTextBoxHardware.Location = new System.Drawing.Point(688, 1);
            this.XTextBoxHardware.Name = "XTextBoxHardware";
            this.XTextBoxHardware.Size = new System.Drawing.Size(130, 22);
            this.XTextBoxHardware.TabIndex = 1;
            this.XTextBoxHardware.Text = "<hardware>";
            this.XTextBoxHardware.XBackColor = Norletec.Framework.XColors.BackColor;
            this.XTextBoxHardware.XReadOnly = true;
            // 
            // XFramePanelDevice
            // 
            this.XFramePanelDevice.AutoSize = true;
            this.XFramePanelDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.XFramePanelDevice.Controls.Add(this.TablePanelDevice);
            this.XFramePanelDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.XFramePanelDevice.Location = new System.Drawing.Point(0, 0);
            this.XFramePanelDevice.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.XFramePanelDevice.Name = "XFramePanelDevice";
            this.XFramePanelDevice.Padding = new System.Windows.Forms.Padding(0, 0, 8, 1);
            this.XFramePanelDevice.Size = new System.Drawing.Size(934, 62);
            this.XFramePanelDevice.TabIndex = 3;
            this.XFramePanelDevice.XFrameStyle = Norletec.Framework.Controls.XFrameStyles.Bottom;
            // 
            // TablePanelDevice
            // 
            this.TablePanelDevice.AutoSize = true;
            this.TablePanelDevice.ColumnCount = 11;
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TablePanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TablePanelDevice.Controls.Add(this.XButtonConnect, 10, 0);
            this.TablePanelDevice.Controls.Add(this.XTextBoxHardware, 8, 0);
            this.TablePanelDevice.Controls.Add(this.XLabelHeaderDetails, 10, 1);
            this.TablePanelDevice.Controls.Add(this.XTextBoxName, 0, 0);
            this.TablePanelDevice.Controls.Add(this.XLabelHardware, 7, 0);
            this.TablePanelDevice.Controls.Add(this.XTextBoxPort, 0, 1);
            this.TablePanelDevice.Controls.Add(this.XLabelName, 1, 0);
            this.TablePanelDevice.Controls.Add(this.XTextBoxModuleNo, 2, 1);
            this.TablePanelDevice.Controls.Add(this.XLabelSerialNo, 4, 0);
            this.TablePanelDevice.Controls.Add(this.XTextBoxSerialNo, 2, 0);
            this.TablePanelDevice.Controls.Add(this.XLabelModuleNo, 1, 1);
            this.TablePanelDevice.Controls.Add(this.XLabelBuildInfo, 4, 1);
            this.TablePanelDevice.Controls.Add(this.XTextBoxSoftware, 5, 0);
            this.TablePanelDevice.Controls.Add(this.XTextBoxBuildInfo, 5, 1);
            this.TablePanelDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.TablePanelDevice.Location = new System.Drawing.Point(0, 0);
            this.TablePanelDevice.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.TablePanelDevice.Name = "TablePanelDevice";
            this.TablePanelDevice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.TablePanelDevice.RowCount = 2;
            this.TablePanelDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TablePanelDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TablePanelDevice.Size = new System.Drawing.Size(926, 61);
            this.TablePanelDevice.TabIndex = 7;
            // 
            // XLabelHeaderDetails
            // 
            this.XLabelHeaderDetails.AutoSize = true;
            this.XLabelHeaderDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.XLabelHeaderDetails.Location = new System.Drawing.Point(829, 36);
            this.XLabelHeaderDetails.Margin = new System.Windows.Forms.Padding(3, 6, 3, 1);
            this.XLabelHeaderDetails.Name = "XLabelHeaderDetails";
            this.XLabelHeaderDetails.Size = new System.Drawing.Size(94, 17);
            this.XLabelHeaderDetails.TabIndex = 6;
            this.XLabelHeaderDetails.TabStop = true;
            this.XLabelHeaderDetails.Text = "device details ...";
            this.XLabelHeaderDetails.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.XLabelHeaderDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.XLabelHeaderDetails_Click);
            // 
            // XLabelBuildInfo
            // 
            this.XLabelBuildInfo.AutoSize = true;
            this.XLabelBuildInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.XLabelBuildInfo.Location = new System.Drawing.Point(436, 33);
            this.XLabelBuildInfo.Name = "XLabelBuildInfo";
            this.XLabelBuildInfo.Size = new System.Drawing.Size(59, 17);
            this.XLabelBuildInfo.TabIndex = 1;
            this.XLabelBuildInfo.Text = "BuildInfo:";
            // 
            // XTextBoxBuildInfo
            // 
            this.TablePanelDevice.SetColumnSpan(this.XTextBoxBuildInfo, 5);
            this.XTextBoxBuildInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.XTextBoxBuildInfo.Location = new System.Drawing.Point(501, 31);
            this.XTextBoxBuildInfo.Name = "XTextBoxBuildInfo";
            this.XTextBoxBuildInfo.Size = new System.Drawing.Size(322, 22);
            this.XTextBoxBuildInfo.TabIndex = 1;
            this.XTextBoxBuildInfo.Text = "<buildinfo>";
            this.XTextBoxBuildInfo.XBackColor = Norletec.Framework.XColors.BackColor;
            this.XTextBoxBuildInfo.XReadOnly = true;
            // 
            // XFramePanelBase
            // 
            this.XFramePanelBase.AutoSize = true;
            this.XFramePanelBase.ColumnCount = 1;
            this.XFramePanelBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.XFramePanelBase.Controls.Add(this.XFramePanelDevice, 0, 0);
            this.XFramePanelBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.XFramePanelBase.Location = new System.Drawing.Point(8, 8);
            this.XFramePanelBase.Name = "XFramePanelBase";
            this.XFramePanelBase.RowCount = 1;
            this.XFramePanelBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.XFramePanelBase.Size = new System.Drawing.Size(934, 70);
            this.XFramePanelBase.TabIndex = 4;
            // 
            // XTimerIdle
            // 
            this.XTimerIdle.Interval = 1000;
            this.XTimerIdle.Tick += new System.EventHandler(this.XTimerIdle_Tick);
            // 
            // PageDeviceBase
            // 
            this.Controls.Add(this.XFramePanelBase);
            this.Name = "PageDeviceBase";
            this.XFramePanelDevice.ResumeLayout(false);
            this.XFramePanelDevice.PerformLayout();
            this.TablePanelDevice.ResumeLayout(false);
            this.TablePanelDevice.PerformLayout();
            this.XFramePanelBase.ResumeLayout(false);
            this.XFramePanelBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Norletec.Framework.Controls.XButton XButtonConnect;
        private Norletec.Framework.Controls.XTextEditBox XTextBoxName;
        private Norletec.Framework.Controls.XTextEditBox XTextBoxPort;
        private Norletec.Framework.Controls.XLabel XLabelName;
        private Norletec.Framework.Controls.XTextEditBox XTextBoxSerialNo;
        private Norletec.Framework.Controls.XLabel XLabelSerialNo;
        private Norletec.Framework.Controls.XTextEditBox XTextBoxSoftware;
        private Norletec.Framework.Controls.XLabel XLabelHardware;
        private Norletec.Framework.Controls.XLabel XLabelModuleNo;
        private Norletec.Framework.Controls.XTextEditBox XTextBoxModuleNo;
        private Norletec.Framework.Controls.XTextEditBox XTextBoxHardware;
        private Norletec.Framework.Controls.XFramePanel XFramePanelDevice;
        private System.Windows.Forms.TableLayoutPanel TablePanelDevice;

        private System.Windows.Forms.TableLayoutPanel XFramePanelBase;
        private System.Windows.Forms.Timer XTimerIdle;
        private Norletec.Framework.Controls.XLinkLabel XLabelHeaderDetails;
        private Norletec.Framework.Controls.XLabel XLabelBuildInfo;
        private Norletec.Framework.Controls.XTextEditBox XTextBoxBuildInfo;
    }
}
