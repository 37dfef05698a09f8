using System;
using System.Drawing;
using System.Windows.Forms;

using Norletec.Diagnostics;
using Norletec.Framework.Controls;
using Norletec.Framework.Pages;

namespace Norletec.Framework.Forms {
    public partial class SettingsForm {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelClient;
        private Panel panelMenu;
        private Button buttonPageLicense;
        private Button buttonPageService;
        private Button buttonPageVISCA;
        private Button buttonPageMotion;
        private Button buttonPageIO;
        private Button buttonPageOnline;
        private Button buttonPageDevice;
        private Button buttonPageApp;
        private Button buttonPageDownload;
        private Button buttonPageUpload;
        private Label PageHeaderLabel;
        private XLinkLabel FormInfoLabel;
        private Button buttonPageAbout;
        private XFramePanel panelMenuHeader;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal bool InfoLabelVisible {
            get => FormInfoLabel.Visible;
            set {
                if (FormInfoLabel.Visible == value)
                    return;
                FormInfoLabel.Visible = value;
            }
        }

        private Button buttonPageDevelopment;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShowPageDevelopment {
            get => buttonPageDevelopment.Visible;
            set => buttonPageDevelopment.Visible = value;
        }

        public Image AboutLogoImage {
            get {
                return ((SettingsPageAbout)buttonPageAbout.Tag).LogoImage;
            }
            set {
                ((SettingsPageAbout)buttonPageAbout.Tag).LogoImage = value;
            }
        }
        public string AboutCompanyLabelText {
            get {
                return ((SettingsPageAbout)buttonPageAbout.Tag).CompanyLabelText;
            }
            set {
                ((SettingsPageAbout)buttonPageAbout.Tag).CompanyLabelText = value;
            }
        }

        public string AboutHomePageText {
            get {
                return ((SettingsPageAbout)buttonPageAbout.Tag).HomePageText;
            }
            set {
                ((SettingsPageAbout)buttonPageAbout.Tag).HomePageText = value;
            }
        }
        public string AboutHomePageUrl {
            get {
                return ((SettingsPageAbout)buttonPageAbout.Tag).HomePageUrl;
            }
            set {
                ((SettingsPageAbout)buttonPageAbout.Tag).HomePageUrl = value;
            }
        }

        public string AboutMailToText {
            get {
                return ((SettingsPageAbout)buttonPageAbout.Tag).MailToText;
            }
            set {
                ((SettingsPageAbout)buttonPageAbout.Tag).MailToText = value;
            }
        }

        public string AboutMailToAddress {
            get {
                return ((SettingsPageAbout)buttonPageAbout.Tag).MailToAddress;
            }
            set {
                ((SettingsPageAbout)buttonPageAbout.Tag).MailToAddress = value;
            }
        }

        public string AboutMailToSubject {
            get {
                return ((SettingsPageAbout)buttonPageAbout.Tag).MailToSubject;
            }
            set {
                ((SettingsPageAbout)buttonPageAbout.Tag).MailToSubject = value;
            }
        }


        public string AboutMailToBody {
            get {
                return ((SettingsPageAbout)buttonPageAbout.Tag).MailToBody;
            }
            set {
                ((SettingsPageAbout)buttonPageAbout.Tag).MailToBody = value;
            }
        }

        /// <summary>
        /// Active page of settings menu, or <c>null</c> if no page is shown.
        /// </summary>
        public ProgramPage ActivePage =>
            (ProgramPage)(panelClient.Controls.Count == 0 ? null : panelClient.Controls[0]);

        public void SwitchPage(SettingsPage newpage) {
            if(newpage == ActivePage)
                return;
            if(!newpage.DoCanEnterPage())
                return;
            try {
                if(panelClient.Controls.Count > 0) {
                    var oldpage = (ProgramPage)panelClient.Controls[0];
                    if(!oldpage.DoCanLeavePage())
                        return;
                    try {
                        oldpage.DoLeavePage();
                    } catch(Exception ex) {
                        Trace.Exc(ex);
                    }
                    oldpage.Visible = false;
                }
                panelClient.Controls.Clear();

                newpage.DoEnterPage();
                newpage.Visible = true;
                newpage.Dock = DockStyle.Fill;
                newpage.SettingsForm = this;
                panelClient.Controls.Clear();
                panelClient.Controls.Add(newpage);
                PageHeaderLabel.Text = newpage.PageHeaderTitle;

                foreach(var btn in _menuButtons) {
                    var isMarked = newpage == btn.Tag;
                    btn.BackColor = isMarked ?
                        Style.SettingsForm.MenuBackColorMark :
                        Style.SettingsForm.MenuBackColor;
                    btn.ForeColor = isMarked ?
                        Style.SettingsForm.MenuForeColorMark :
                        Style.SettingsForm.MenuForeColor;
                }
            } catch(Exception ex) {
                Trace.Exc(ex);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            tableLayoutPanel1 = new TableLayoutPanel();
            panelClient = new Panel();
            panelMenu = new Panel();
            buttonPageAbout = new Button();
            buttonPageDevelopment = new Button();
            buttonPageUpload = new Button();
            buttonPageDownload = new Button();
            buttonPageLicense = new Button();
            buttonPageService = new Button();
            buttonPageVISCA = new Button();
            buttonPageMotion = new Button();
            buttonPageIO = new Button();
            buttonPageOnline = new Button();
            buttonPageDevice = new Button();
            buttonPageApp = new Button();
            panelMenuHeader = new XFramePanel();
            PageHeaderLabel = new Label();
            FormInfoLabel = new XLinkLabel();
            tableLayoutPanel1.SuspendLayout();
            panelMenu.SuspendLayout();
            panelMenuHeader.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(panelClient, 1, 1);
            tableLayoutPanel1.Controls.Add(panelMenu, 0, 0);
            tableLayoutPanel1.Controls.Add(panelMenuHeader, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = a.hd.djf();
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(784, 584);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // panelClient
            // 
            panelClient.Dock = DockStyle.Fill;
            panelClient.Location = new System.Drawing.Point(208, 56);
            panelClient.Margin = new Padding(8);
            panelClient.Name = a.hd.eyc();
            panelClient.Size = new System.Drawing.Size(568, 520);
            panelClient.TabIndex = 2;
            // 
            // panelMenu
            // 
            panelMenu.Controls.Add(buttonPageAbout);
            panelMenu.Controls.Add(buttonPageDevelopment);
            panelMenu.Controls.Add(buttonPageUpload);
            panelMenu.Controls.Add(buttonPageDownload);
            panelMenu.Controls.Add(buttonPageLicense);
            panelMenu.Controls.Add(buttonPageService);
            panelMenu.Controls.Add(buttonPageVISCA);
            panelMenu.Controls.Add(buttonPageMotion);
            panelMenu.Controls.Add(buttonPageIO);
            panelMenu.Controls.Add(buttonPageOnline);
            panelMenu.Controls.Add(buttonPageDevice);
            panelMenu.Controls.Add(buttonPageApp);
            panelMenu.Dock = DockStyle.Fill;
            panelMenu.Location = new System.Drawing.Point(0, 0);
            panelMenu.Margin = new Padding(0);
            panelMenu.Name = a.hd.eyd();
            panelMenu.Padding = new Padding(16, 24, 1, 16);
            tableLayoutPanel1.SetRowSpan(panelMenu, 2);
            panelMenu.Size = new System.Drawing.Size(200, 584);
            panelMenu.TabIndex = 3;
            // 
            // buttonPageAbout
            // 
            buttonPageAbout.AutoSize = true;
            buttonPageAbout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageAbout.Dock = DockStyle.Bottom;
            buttonPageAbout.FlatAppearance.BorderSize = 0;
            buttonPageAbout.FlatStyle = FlatStyle.Flat;
            buttonPageAbout.Location = new System.Drawing.Point(16, 508);
            buttonPageAbout.Name = a.hd.eyk();
            buttonPageAbout.Padding = new Padding(16, 0, 0, 0);
            buttonPageAbout.Size = new System.Drawing.Size(183, 30);
            buttonPageAbout.TabIndex = 11;
            buttonPageAbout.TabStop = false;
            buttonPageAbout.Text = a.hd.eyi();
            buttonPageAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageAbout.UseVisualStyleBackColor = false;
            buttonPageAbout.Click += buttonPageX_Click;
            // 
            // buttonPageDevelopment
            // 
            buttonPageDevelopment.AutoSize = true;
            buttonPageDevelopment.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageDevelopment.Dock = DockStyle.Bottom;
            buttonPageDevelopment.FlatAppearance.BorderSize = 0;
            buttonPageDevelopment.FlatStyle = FlatStyle.Flat;
            buttonPageDevelopment.Location = new System.Drawing.Point(16, 538);
            buttonPageDevelopment.Name = a.hd.eyl();
            buttonPageDevelopment.Padding = new Padding(16, 0, 0, 0);
            buttonPageDevelopment.Size = new System.Drawing.Size(183, 30);
            buttonPageDevelopment.TabIndex = 10;
            buttonPageDevelopment.TabStop = false;
            buttonPageDevelopment.Text = a.hd.eyj();
            buttonPageDevelopment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageDevelopment.UseVisualStyleBackColor = false;
            buttonPageDevelopment.Click += buttonPageX_Click;
            // 
            // buttonPageUpload
            // 
            buttonPageUpload.AutoSize = true;
            buttonPageUpload.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageUpload.Dock = DockStyle.Top;
            buttonPageUpload.FlatAppearance.BorderSize = 0;
            buttonPageUpload.FlatStyle = FlatStyle.Flat;
            buttonPageUpload.Location = new System.Drawing.Point(16, 294);
            buttonPageUpload.Name = a.hd.dil();
            buttonPageUpload.Padding = new Padding(16, 0, 0, 0);
            buttonPageUpload.Size = new System.Drawing.Size(183, 30);
            buttonPageUpload.TabIndex = 8;
            buttonPageUpload.TabStop = false;
            buttonPageUpload.Text = a.hd.eym();
            buttonPageUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageUpload.UseVisualStyleBackColor = false;
            buttonPageUpload.Click += buttonPageX_Click;
            // 
            // buttonPageDownload
            // 
            buttonPageDownload.AutoSize = true;
            buttonPageDownload.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageDownload.Dock = DockStyle.Top;
            buttonPageDownload.FlatAppearance.BorderSize = 0;
            buttonPageDownload.FlatStyle = FlatStyle.Flat;
            buttonPageDownload.Location = new System.Drawing.Point(16, 264);
            buttonPageDownload.Name = a.hd.dip();
            buttonPageDownload.Padding = new Padding(16, 0, 0, 0);
            buttonPageDownload.Size = new System.Drawing.Size(183, 30);
            buttonPageDownload.TabIndex = 7;
            buttonPageDownload.TabStop = false;
            buttonPageDownload.Text = a.hd.eyn();
            buttonPageDownload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageDownload.UseVisualStyleBackColor = false;
            buttonPageDownload.Click += buttonPageX_Click;
            // 
            // buttonPageLicense
            // 
            buttonPageLicense.AutoSize = true;
            buttonPageLicense.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageLicense.Dock = DockStyle.Top;
            buttonPageLicense.FlatAppearance.BorderSize = 0;
            buttonPageLicense.FlatStyle = FlatStyle.Flat;
            buttonPageLicense.Location = new System.Drawing.Point(16, 234);
            buttonPageLicense.Name = a.hd.diu();
            buttonPageLicense.Padding = new Padding(16, 0, 0, 0);
            buttonPageLicense.Size = new System.Drawing.Size(183, 30);
            buttonPageLicense.TabIndex = 6;
            buttonPageLicense.TabStop = false;
            buttonPageLicense.Text = a.hd.eyo();
            buttonPageLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageLicense.UseVisualStyleBackColor = false;
            buttonPageLicense.Click += buttonPageX_Click;
            // 
            // buttonPageService
            // 
            buttonPageService.AutoSize = true;
            buttonPageService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageService.Dock = DockStyle.Top;
            buttonPageService.FlatAppearance.BorderSize = 0;
            buttonPageService.FlatStyle = FlatStyle.Flat;
            buttonPageService.Location = new System.Drawing.Point(16, 204);
            buttonPageService.Name = a.hd.diy();
            buttonPageService.Padding = new Padding(16, 0, 0, 0);
            buttonPageService.Size = new System.Drawing.Size(183, 30);
            buttonPageService.TabIndex = 5;
            buttonPageService.TabStop = false;
            buttonPageService.Text = a.hd.eyp();
            buttonPageService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageService.UseVisualStyleBackColor = false;
            buttonPageService.Click += buttonPageX_Click;
            // 
            // buttonPageVISCA
            // 
            buttonPageVISCA.AutoSize = true;
            buttonPageVISCA.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageVISCA.Dock = DockStyle.Top;
            buttonPageVISCA.FlatAppearance.BorderSize = 0;
            buttonPageVISCA.FlatStyle = FlatStyle.Flat;
            buttonPageVISCA.Location = new System.Drawing.Point(16, 174);
            buttonPageVISCA.Name = a.hd.dja();
            buttonPageVISCA.Padding = new Padding(16, 0, 0, 0);
            buttonPageVISCA.Size = new System.Drawing.Size(183, 30);
            buttonPageVISCA.TabIndex = 4;
            buttonPageVISCA.TabStop = false;
            buttonPageVISCA.Text = a.hd.eyq();
            buttonPageVISCA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageVISCA.UseVisualStyleBackColor = false;
            buttonPageVISCA.Click += buttonPageX_Click;
            // 
            // buttonPageMotion
            // 
            buttonPageMotion.AutoSize = true;
            buttonPageMotion.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageMotion.Dock = DockStyle.Top;
            buttonPageMotion.FlatAppearance.BorderSize = 0;
            buttonPageMotion.FlatStyle = FlatStyle.Flat;
            buttonPageMotion.Location = new System.Drawing.Point(16, 144);
            buttonPageMotion.Name = a.hd.diw();
            buttonPageMotion.Padding = new Padding(16, 0, 0, 0);
            buttonPageMotion.Size = new System.Drawing.Size(183, 30);
            buttonPageMotion.TabIndex = 3;
            buttonPageMotion.TabStop = false;
            buttonPageMotion.Text = a.hd.eyr();
            buttonPageMotion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageMotion.UseVisualStyleBackColor = false;
            buttonPageMotion.Click += buttonPageX_Click;
            // 
            // buttonPageIO
            // 
            buttonPageIO.AutoSize = true;
            buttonPageIO.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageIO.Dock = DockStyle.Top;
            buttonPageIO.FlatAppearance.BorderSize = 0;
            buttonPageIO.FlatStyle = FlatStyle.Flat;
            buttonPageIO.Location = new System.Drawing.Point(16, 114);
            buttonPageIO.Name = a.hd.dis();
            buttonPageIO.Padding = new Padding(16, 0, 0, 0);
            buttonPageIO.Size = new System.Drawing.Size(183, 30);
            buttonPageIO.TabIndex = 2;
            buttonPageIO.TabStop = false;
            buttonPageIO.Text = a.hd.eys();
            buttonPageIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageIO.UseVisualStyleBackColor = false;
            buttonPageIO.Click += buttonPageX_Click;
            // 
            // buttonPageOnline
            // 
            buttonPageOnline.AutoSize = true;
            buttonPageOnline.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageOnline.Dock = DockStyle.Top;
            buttonPageOnline.FlatAppearance.BorderSize = 0;
            buttonPageOnline.FlatStyle = FlatStyle.Flat;
            buttonPageOnline.Location = new System.Drawing.Point(16, 84);
            buttonPageOnline.Name = a.hd.din();
            buttonPageOnline.Padding = new Padding(16, 0, 0, 0);
            buttonPageOnline.Size = new System.Drawing.Size(183, 30);
            buttonPageOnline.TabIndex = 1;
            buttonPageOnline.TabStop = false;
            buttonPageOnline.Text = a.hd.eyt();
            buttonPageOnline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageOnline.UseVisualStyleBackColor = false;
            buttonPageOnline.Click += buttonPageX_Click;
            // 
            // buttonPageDevice
            // 
            buttonPageDevice.AutoSize = true;
            buttonPageDevice.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageDevice.Dock = DockStyle.Top;
            buttonPageDevice.FlatAppearance.BorderSize = 0;
            buttonPageDevice.FlatStyle = FlatStyle.Flat;
            buttonPageDevice.Location = new System.Drawing.Point(16, 54);
            buttonPageDevice.Name = a.hd.dij();
            buttonPageDevice.Padding = new Padding(16, 0, 0, 0);
            buttonPageDevice.Size = new System.Drawing.Size(183, 30);
            buttonPageDevice.TabIndex = 0;
            buttonPageDevice.TabStop = false;
            buttonPageDevice.Text = a.hd.eyu();
            buttonPageDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageDevice.UseVisualStyleBackColor = false;
            buttonPageDevice.Click += buttonPageX_Click;
            // 
            // buttonPageApp
            // 
            buttonPageApp.AutoSize = true;
            buttonPageApp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPageApp.Dock = DockStyle.Top;
            buttonPageApp.FlatAppearance.BorderSize = 0;
            buttonPageApp.FlatStyle = FlatStyle.Flat;
            buttonPageApp.Location = new System.Drawing.Point(16, 24);
            buttonPageApp.Name = a.hd.dig();
            buttonPageApp.Padding = new Padding(16, 0, 0, 0);
            buttonPageApp.Size = new System.Drawing.Size(183, 30);
            buttonPageApp.TabIndex = 9;
            buttonPageApp.TabStop = false;
            buttonPageApp.Text = a.hd.eyv();
            buttonPageApp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonPageApp.UseVisualStyleBackColor = false;
            buttonPageApp.Click += buttonPageX_Click;
            // 
            // panelMenuHeader
            // 
            panelMenuHeader.Controls.Add(PageHeaderLabel);
            panelMenuHeader.Controls.Add(FormInfoLabel);
            panelMenuHeader.Dock = DockStyle.Top;
            panelMenuHeader.Location = new System.Drawing.Point(208, 0);
            panelMenuHeader.Margin = new Padding(8, 0, 8, 0);
            panelMenuHeader.Name = a.hd.dkq();
            panelMenuHeader.Size = new System.Drawing.Size(568, 48);
            panelMenuHeader.TabIndex = 6;
            panelMenuHeader.XFrameStyle = XFrameStyles.Bottom;
            // 
            // PageHeaderLabel
            // 
            PageHeaderLabel.AutoSize = true;
            PageHeaderLabel.Font = new System.Drawing.Font(a.hd.dgz(), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            PageHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
            PageHeaderLabel.Location = new System.Drawing.Point(8, 11);
            PageHeaderLabel.Name = a.hd.eyw();
            PageHeaderLabel.Size = new System.Drawing.Size(101, 25);
            PageHeaderLabel.TabIndex = 4;
            PageHeaderLabel.Text = a.hd.djd();
            // 
            // FormInfoLabel
            // 
            FormInfoLabel.Location = new System.Drawing.Point(448, 16);
            FormInfoLabel.Margin = new Padding(8, 8, 8, 0);
            FormInfoLabel.Name = a.hd.eyx();
            FormInfoLabel.Size = new System.Drawing.Size(106, 20);
            FormInfoLabel.TabIndex = 5;
            FormInfoLabel.TabStop = true;
            FormInfoLabel.Text = a.hd.eyy();
            FormInfoLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            FormInfoLabel.Visible = false;
            FormInfoLabel.Click += panelMenuHeader_Click;
            // 
            // SettingsForm
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(784, 584);
            Controls.Add(tableLayoutPanel1);
            Font = new System.Drawing.Font(a.hd.dgz(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(800, 600);
            Name = a.hd.eyz();
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = a.hd.eyz();
            tableLayoutPanel1.ResumeLayout(false);
            panelMenu.ResumeLayout(false);
            panelMenu.PerformLayout();
            panelMenuHeader.ResumeLayout(false);
            panelMenuHeader.PerformLayout();
            ResumeLayout(false);
        }
    }
}
