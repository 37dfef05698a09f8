/*
 * Shows the program's identity (title, product, version, release date and time, executable file
 * name and folder) together with a vendor logo, address block and two contact links. The
 * constructor builds the controls first and then fills the read-only labels from ThisProgram. The
 * vendor details start from the values set in InitializeComponent and in the field initializers,
 * and code in the same assembly can replace them through the internal setters. Clicking a link
 * hands a URL to the shell, and double-clicking the file name or folder opens Explorer with the
 * executable selected. Exceptions in these handlers go to Trace.Exc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norletec.Diagnostics;
using Norletec.Framework.Controls;
using Norletec.Framework.Forms;
using Norletec.Framework.Resources;

namespace Norletec.Framework.Pages {
	/// <summary>
	/// Configuration page for the program information page.
	/// </summary>
	public class SettingsPageAbout : SettingsPage {
		#region Properties
		/// <summary>
		/// Gets or sets the logo image.
		/// </summary>
		/// <value>The logo image.</value>
		public Image LogoImage {
			// Reads and writes the picture box directly, so this and the other control-backed
			// properties work only after the constructor has run InitializeComponent.
			get { return pictureLogo.Image; }
			internal set { pictureLogo.Image = value; }
		}
		/// <summary>
		/// Gets or sets the company label text.
		/// </summary>
		/// <value>The company label text.</value>
		public string CompanyLabelText {
			get { return labelCompany.Text; }
			internal set { labelCompany.Text = value; }
		}
		/// <summary>
		/// Gets or sets the home page label text.
		/// </summary>
		/// <value>The home page label text.</value>
		public string HomePageText {
			get { return linkHomePage.Text; }
			internal set { linkHomePage.Text = value; }
		}
		/// <summary>
		/// Gets or sets the home page URL.
		/// </summary>
		/// <value>The home page URL.</value>
		public string HomePageUrl {
			// Unlike the label-backed properties, this value is only a field. linkHomePage_Click
			// reads it at click time, so a new value applies to the next click and changes nothing
			// on screen.
			get { return homePageUrl; }
			internal set { homePageUrl = value; }
		}
		/// <summary>
		/// Gets or sets the mail to label text.
		/// </summary>
		/// <value>The mail to label text.</value>
		public string MailToText {
			get { return linkMailTo.Text; }
			internal set { linkMailTo.Text = value; }
		}
		/// <summary>
		/// Gets or sets the mail to address.
		/// </summary>
		/// <value>The mail to address.</value>
		public string MailToAddress {
			// The address, subject and body are combined only when linkMailTo is clicked. The
			// visible text of the link is set separately through MailToText.
			get { return mailToAddress; }
			internal set { mailToAddress = value; }
		}
		/// <summary>
		/// Gets or sets the mail to subject.
		/// </summary>
		/// <value>The mail to subject.</value>
		public string MailToSubject {
			get { return mailToSubject; }
			internal set { mailToSubject = value; }
		}
		/// <summary>
		/// Gets or sets the mail to body text.
		/// </summary>
		/// <value>The mail to body text.</value>
		public string MailToBody {
			get { return mailToBody; }
			internal set { mailToBody = value; }
		}
		#endregion
		#region Variables
		/// <summary>
		/// Value for the home page URL
		/// </summary>
		private string homePageUrl = "www.vendor.example";
		/// <summary>
		/// Value for the mail to address of the link label
		/// </summary>
		private string mailToAddress = "support@vendor.example";
		/// <summary>
		/// Value for the mail to subject of the link label
		/// </summary>
		private string mailToSubject = "";
		/// <summary>
		/// Value for the mail to mesage body of the link label
		/// </summary>
		private string mailToBody = "";
		#endregion
		#region Primitives
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// All of these controls are created and placed in InitializeComponent. The constructor and
		/// the properties assume they are non-null.
		/// </summary>
		private PictureBox pictureLogo;
		private XLabel labelPhoneTitle;
		private XLabel labelMailToTitle;
		private XLabel labelCompany;
		private XLinkLabel linkMailTo;
		private XLinkLabel linkHomePage;
		private XLabel labelProgramTitle;
		private XLabel labelProductTitle;
		private XLabel labelProductName;
		private XLabel labelVersionTitle;
		private XLabel labelVersion;
		private XLabel labelFileTitle;
		private XLabel labelReleaseDate;
		private XLabel labelFolder;
		private XLabel labelFolderTitle;
		private XLabel labelFilename;
		private XLabel labelPathTitle;

		#endregion
		#region Ctor
		/// <summary>
		/// Constructor
		/// </summary>
		public SettingsPageAbout() {
			// This must come first, because the lines below write to labels that
			// InitializeComponent creates.
			InitializeComponent();
			labelProgramTitle.Text = ThisProgram.Title;
			labelProductName.Text = ThisProgram.Product;
			labelVersion.Text = ThisProgram.Version;
			// Dashes in the ISO date become slashes, and colons in the time become dots. The two
			// parts are then joined with one space.
			string d = ThisProgram.ReleaseDate.FormatAsIsoDate().Replace("-", "/");
			string t = ThisProgram.ReleaseDate.FormatAsIsoTime().Replace(":", ".");
			// The date and time go into labelReleaseDate, the file name into labelFilename and the
			// folder into labelFolder, beside the titles "File:", "Folder:" and "Path:".
			labelReleaseDate.Text = d + " " + t;
			labelFilename.Text = ThisProgram.ExecutableFilename;
			labelFolder.Text = ThisProgram.ExecutableFolder;
		}
		#endregion
		#region Events
		/// <summary>
		/// Attached to linkHomePage.Click in InitializeComponent. The link's visible text and the
		/// URL it opens are set independently.
		/// </summary>
		private void linkHomePage_Click(object sender, EventArgs e) {
			try {
				string url = HomePageUrl;
				// Process.Start passes the string to the shell. If nothing can open it, the
				// exception is caught below rather than escaping the UI event.
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception ex) {
				Trace.Exc(ex);
			}
		}
		private void linkMailTo_Click(object sender, EventArgs e) {
			try {
				// Subject and body are inserted as they stand. With the default empty strings, the
				// result ends in "?subject=&body=".
				string url = "mailto:" + MailToAddress + "?subject=" + MailToSubject + "&body=" + MailToBody;
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception ex) {
				Trace.Exc(ex);
			}
		}
		/// <summary>
		/// Both labelFilename and labelFolder raise this handler, so double-clicking the file name
		/// or the folder does the same thing.
		/// </summary>
		private void labelFilename_DoubleClick(object sender, EventArgs e) {
			try {
				string path = ThisProgram.ExecutablePath;
				// The quotes around the path keep a path with spaces as a single argument. /select
				// tells Explorer to open the containing folder with that file highlighted.
				string args = "/select, \"" + path + "\"";
				System.Diagnostics.Process.Start("explorer.exe", args);
			}
			catch (Exception ex) {
				Trace.Exc(ex);
			}
		}
		#endregion
		#region Methods - Override
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only an explicit Dispose releases the designer container. base.Dispose runs in both
			// cases so the child controls are cleaned up.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Methods - Initialize

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.labelPhoneTitle = new XLabel();
			this.labelMailToTitle = new XLabel();
			this.labelCompany = new XLabel();
			this.linkMailTo = new XLinkLabel();
			this.linkHomePage = new XLinkLabel();
			this.pictureLogo = new System.Windows.Forms.PictureBox();
			this.labelProgramTitle = new XLabel();
			this.labelProductTitle = new XLabel();
			this.labelProductName = new XLabel();
			this.labelVersionTitle = new XLabel();
			this.labelVersion = new XLabel();
			this.labelFileTitle = new XLabel();
			this.labelReleaseDate = new XLabel();
			this.labelFolder = new XLabel();
			this.labelFolderTitle = new XLabel();
			this.labelFilename = new XLabel();
			this.labelPathTitle = new XLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
			this.SuspendLayout();
			//
			// labelPhoneTitle
			//
			this.labelPhoneTitle.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelPhoneTitle.Location = new System.Drawing.Point(16, 400);
			this.labelPhoneTitle.Name = "labelPhoneTitle";
			this.labelPhoneTitle.Size = new System.Drawing.Size(60, 24);
			this.labelPhoneTitle.TabIndex = 2;
			this.labelPhoneTitle.Text = "Tel:";
			this.labelPhoneTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPhoneTitle.XFont = XFonts.Large;
			//
			// labelMailToTitle
			//
			this.labelMailToTitle.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelMailToTitle.Location = new System.Drawing.Point(16, 424);
			this.labelMailToTitle.Name = "labelMailToTitle";
			this.labelMailToTitle.Size = new System.Drawing.Size(60, 24);
			this.labelMailToTitle.TabIndex = 2;
			this.labelMailToTitle.Text = "Mail:";
			this.labelMailToTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMailToTitle.XFont = XFonts.Large;
			//
			// labelCompany
			//
			this.labelCompany.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelCompany.Location = new System.Drawing.Point(262, 352);
			this.labelCompany.Name = "labelCompany";
			this.labelCompany.Size = new System.Drawing.Size(281, 94);
			this.labelCompany.TabIndex = 4;
			this.labelCompany.Text = "Example Vendor\r\nSample Street 1\r\n0000 Sample City\r\nSample Country";
			this.labelCompany.XFont = XFonts.Large;
			this.labelCompany.XForeColor = XColors.GrayDark;
			//
			// linkMailTo
			//
			this.linkMailTo.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.linkMailTo.AutoSize = true;
			this.linkMailTo.Location = new System.Drawing.Point(88, 426);
			this.linkMailTo.Name = "linkMailTo";
			this.linkMailTo.Size = new System.Drawing.Size(144, 20);
			this.linkMailTo.TabIndex = 5;
			this.linkMailTo.TabStop = true;
			this.linkMailTo.Text = "support@vendor.example";
			this.linkMailTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkMailTo.XFont = XFonts.Large;
			this.linkMailTo.Click += new EventHandler(this.linkMailTo_Click);
			//
			// linkHomePage
			//
			this.linkHomePage.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.linkHomePage.AutoSize = true;
			this.linkHomePage.Location = new System.Drawing.Point(88, 402);
			this.linkHomePage.Name = "linkHomePage";
			this.linkHomePage.Size = new System.Drawing.Size(140, 20);
			this.linkHomePage.TabIndex = 6;
			this.linkHomePage.TabStop = true;
			this.linkHomePage.Text = "+00 0000 0000";
			this.linkHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkHomePage.XFont = XFonts.Large;
			this.linkHomePage.Click += new EventHandler(this.linkHomePage_Click);
			//
			// pictureLogo
			//
			this.pictureLogo.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.pictureLogo.Image = Images.Norletec_Logo_Text_005_transparent__3070B0_32;
			this.pictureLogo.Location = new System.Drawing.Point(16, 352);
			this.pictureLogo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.pictureLogo.Name = "pictureLogo";
			this.pictureLogo.Size = new System.Drawing.Size(224, 32);
			this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureLogo.TabIndex = 1;
			this.pictureLogo.TabStop = false;
			//
			// labelProgramTitle
			//
			this.labelProgramTitle.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.labelProgramTitle.Location = new System.Drawing.Point(24, 24);
			this.labelProgramTitle.Name = "labelProgramTitle";
			this.labelProgramTitle.Size = new System.Drawing.Size(512, 25);
			this.labelProgramTitle.TabIndex = 8;
			this.labelProgramTitle.Text = "Program title";
			this.labelProgramTitle.XFont = XFonts.Extra;
			this.labelProgramTitle.XForeColor = XColors.NorletecBlue;
			//
			// labelProductTitle
			//
			this.labelProductTitle.AutoSize = true;
			this.labelProductTitle.Location = new System.Drawing.Point(24, 72);
			this.labelProductTitle.Name = "labelProductTitle";
			this.labelProductTitle.Size = new System.Drawing.Size(60, 20);
			this.labelProductTitle.TabIndex = 2;
			this.labelProductTitle.Text = "Product:";
			this.labelProductTitle.XFont = XFonts.Large;
			//
			// labelProductName
			//
			this.labelProductName.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.labelProductName.Location = new System.Drawing.Point(96, 72);
			this.labelProductName.Name = "labelProductName";
			this.labelProductName.Size = new System.Drawing.Size(440, 20);
			this.labelProductName.TabIndex = 8;
			this.labelProductName.Text = "Product name";
			this.labelProductName.XFont = XFonts.Large;
			this.labelProductName.XForeColor = XColors.GrayDark;
			//
			// labelVersionTitle
			//
			this.labelVersionTitle.AutoSize = true;
			this.labelVersionTitle.Location = new System.Drawing.Point(24, 104);
			this.labelVersionTitle.Name = "labelVersionTitle";
			this.labelVersionTitle.Size = new System.Drawing.Size(57, 20);
			this.labelVersionTitle.TabIndex = 2;
			this.labelVersionTitle.Text = "Version:";
			this.labelVersionTitle.XFont = XFonts.Large;
			//
			// labelVersion
			//
			this.labelVersion.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.labelVersion.Location = new System.Drawing.Point(96, 104);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(440, 20);
			this.labelVersion.TabIndex = 8;
			this.labelVersion.Text = "1.0.0.0";
			this.labelVersion.XFont = XFonts.Large;
			this.labelVersion.XForeColor = XColors.GrayDark;
			//
			// labelFileTitle
			//
			this.labelFileTitle.AutoSize = true;
			this.labelFileTitle.Location = new System.Drawing.Point(24, 136);
			this.labelFileTitle.Name = "labelFileTitle";
			this.labelFileTitle.Size = new System.Drawing.Size(41, 20);
			this.labelFileTitle.TabIndex = 2;
			this.labelFileTitle.Text = "File:";
			this.labelFileTitle.XFont = XFonts.Large;
			//
			// labelReleaseDate
			//
			this.labelReleaseDate.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.labelReleaseDate.Location = new System.Drawing.Point(96, 136);
			this.labelReleaseDate.Name = "labelReleaseDate";
			this.labelReleaseDate.Size = new System.Drawing.Size(440, 20);
			this.labelReleaseDate.TabIndex = 8;
			this.labelReleaseDate.Text = "......";
			this.labelReleaseDate.XFont = XFonts.Large;
			this.labelReleaseDate.XForeColor = XColors.GrayDark;
			//
			// labelPathTitle
			//
			this.labelPathTitle.AutoSize = true;
			this.labelPathTitle.Location = new System.Drawing.Point(24, 216);
			this.labelPathTitle.Name = "labelPathTitle";
			this.labelPathTitle.Size = new System.Drawing.Size(51, 20);
			this.labelPathTitle.TabIndex = 2;
			this.labelPathTitle.Text = "Path:";
			this.labelPathTitle.XFont = XFonts.Large;
			//
			// labelFolder
			//
			this.labelFolder.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.labelFolder.AutoEllipsis = true;
			this.labelFolder.Location = new System.Drawing.Point(96, 216);
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Size = new System.Drawing.Size(440, 114);
			this.labelFolder.TabIndex = 8;
			this.labelFolder.Text = "......";
			this.labelFolder.XFont = XFonts.Large;
			this.labelFolder.XForeColor = XColors.GrayDark;
			this.labelFolder.DoubleClick += new EventHandler(this.labelFilename_DoubleClick);
			//
			// labelFolderTitle
			//
			this.labelFolderTitle.AutoSize = true;
			this.labelFolderTitle.Location = new System.Drawing.Point(24, 192);
			this.labelFolderTitle.Name = "labelFolderTitle";
			this.labelFolderTitle.Size = new System.Drawing.Size(66, 20);
			this.labelFolderTitle.TabIndex = 2;
			this.labelFolderTitle.Text = "Folder:";
			this.labelFolderTitle.XFont = XFonts.Large;
			//
			// labelFilename
			//
			this.labelFilename.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.labelFilename.AutoEllipsis = true;
			this.labelFilename.Location = new System.Drawing.Point(96, 192);
			this.labelFilename.MinimumSize = new System.Drawing.Size(300, 0);
			this.labelFilename.Name = "labelFilename";
			this.labelFilename.Size = new System.Drawing.Size(440, 20);
			this.labelFilename.TabIndex = 8;
			this.labelFilename.Text = "......";
			this.labelFilename.XFont = XFonts.Large;
			this.labelFilename.XForeColor = XColors.GrayDark;
			this.labelFilename.DoubleClick += new EventHandler(this.labelFilename_DoubleClick);
			//
			// SettingsPageAbout
			//
			this.Controls.Add(this.labelCompany);
			this.Controls.Add(this.linkHomePage);
			this.Controls.Add(this.labelFilename);
			this.Controls.Add(this.labelFolder);
			this.Controls.Add(this.labelReleaseDate);
			this.Controls.Add(this.pictureLogo);
			this.Controls.Add(this.linkMailTo);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelPhoneTitle);
			this.Controls.Add(this.labelProductName);
			this.Controls.Add(this.labelMailToTitle);
			this.Controls.Add(this.labelFolderTitle);
			this.Controls.Add(this.labelProgramTitle);
			this.Controls.Add(this.labelPathTitle);
			this.Controls.Add(this.labelFileTitle);
			this.Controls.Add(this.labelVersionTitle);
			this.Controls.Add(this.labelProductTitle);
			this.Name = "SettingsPageAbout";
			this.PageHeaderTitle = "About";
			this.PageTitleText = "About";
			((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
