/*
 * Lets the user switch three tracing options: network, device communication and extended trace.
 * The checkboxes mirror flags in Trace.Options. Entering the page copies the current flags into
 * the checkboxes, and leaving it copies them back. The apply and config overrides only call the
 * base class, so these flags are neither stored in nor loaded from the XmlConfig here.
 */
using System;
using System.Windows.Forms;
using Norletec.Diagnostics;
using Norletec.Framework.Controls;
using Norletec.Framework.Forms;
using Norletec.Xml;

namespace Norletec.Framework.Pages {
	/// <summary>
	/// Configuration page for the development settings
	/// </summary>
	public class SettingsPageDevelopment : SettingsPage {
		#region Variables
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Each checkbox maps one-to-one onto a Trace.Options flag, in both OnEnterPage and
		/// OnLeavePage.
		/// </summary>
		private XCheckbox checkboxTraceNetworkEnable;
		private XGroupBox groupBoxTrace;
		private XCheckbox checkboxTraceCommEnable;
		private XCheckbox checkboxTraceAdvanced;
		#endregion
		#region Ctor
		/// <summary>
		/// Constructor
		/// </summary>
		public SettingsPageDevelopment() {
			InitializeComponent();
			// Set after InitializeComponent, so the base page shows an Apply button for this page.
			ShowApplyButton = true;
		}
		#endregion
		#region Methods - Override
		/// <summary>
		/// Called when entering the config page
		/// </summary>
		protected override void OnEnterPage(bool firsttime) {
			try {
				// The base class runs first. The checkboxes are then refreshed on every entry, so
				// they show whatever Trace.Options currently holds.
				base.OnEnterPage(firsttime);
				checkboxTraceNetworkEnable.Checked = Trace.Options.NetworkEnable;
				checkboxTraceCommEnable.Checked = Trace.Options.CommEnable;
				checkboxTraceAdvanced.Checked = Trace.Options.AdvancedEnable;
			}
			catch (Exception ex) {
				Trace.Exc(ex);
			}
		}
		/// <summary>
		/// Called when leaving the configuration page
		/// </summary>
		protected override void OnLeavePage() {
			try {
				base.OnLeavePage();
				// Writing back on leave makes the changes take effect as soon as the user moves to
				// another page, whether or not Apply is pressed.
				Trace.Options.NetworkEnable = checkboxTraceNetworkEnable.Checked;
				Trace.Options.CommEnable = checkboxTraceCommEnable.Checked;
				Trace.Options.AdvancedEnable = checkboxTraceAdvanced.Checked;
			}
			catch (Exception ex) {
				Trace.Exc(ex);
			}
		}
		/// <summary>
		/// Called when the current configuration values must be applied
		/// </summary>
		protected override void OnApplyChanges() {
			try {
				// Nothing beyond the base class is applied, because the trace flags are already
				// written in OnLeavePage.
				base.OnApplyChanges();
			}
			catch (Exception ex) {
				Trace.Exc(ex);
			}
		}
		/// <summary>
		/// Called when this configuration page is requested to read or write config information.
		/// Override this method if you have controls on your configuration page that holds config information
		/// </summary>
		protected override void OnConfig(XmlConfig config, bool write, string xpath) {
			// No page-specific values are read or written, so the checkbox states are not part of
			// the XmlConfig.
			base.OnConfig(config, write, xpath);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Methods - Initialize
		/// <summary>
		/// Puts the three checkboxes in the "Trace" group box, stacked 27 pixels apart starting at
		/// y 40, and sets the page titles.
		/// </summary>
		private void InitializeComponent() {
			this.checkboxTraceNetworkEnable = new XCheckbox();
			this.groupBoxTrace = new XGroupBox();
			this.checkboxTraceCommEnable = new XCheckbox();
			this.checkboxTraceAdvanced = new XCheckbox();
			this.groupBoxTrace.SuspendLayout();
			this.SuspendLayout();
			//
			// checkboxTraceNetworkEnable
			//
			this.checkboxTraceNetworkEnable.AutoSize = true;
			this.checkboxTraceNetworkEnable.Location = new System.Drawing.Point(16, 40);
			this.checkboxTraceNetworkEnable.Name = "checkboxTraceNetworkEnable";
			this.checkboxTraceNetworkEnable.Size = new System.Drawing.Size(293, 21);
			this.checkboxTraceNetworkEnable.TabIndex = 0;
			this.checkboxTraceNetworkEnable.Text = "Trace device update network communication";
			this.checkboxTraceNetworkEnable.UseVisualStyleBackColor = false;
			//
			// groupBoxTrace
			//
			this.groupBoxTrace.Controls.Add(this.checkboxTraceAdvanced);
			this.groupBoxTrace.Controls.Add(this.checkboxTraceCommEnable);
			this.groupBoxTrace.Controls.Add(this.checkboxTraceNetworkEnable);
			this.groupBoxTrace.Location = new System.Drawing.Point(0, 0);
			this.groupBoxTrace.Name = "groupBoxTrace";
			this.groupBoxTrace.Size = new System.Drawing.Size(568, 125);
			this.groupBoxTrace.TabIndex = 1;
			this.groupBoxTrace.TabStop = false;
			this.groupBoxTrace.XTitle = "Trace";
			//
			// checkboxTraceCommEnable
			//
			this.checkboxTraceCommEnable.AutoSize = true;
			this.checkboxTraceCommEnable.Location = new System.Drawing.Point(16, 67);
			this.checkboxTraceCommEnable.Name = "checkboxTraceCommEnable";
			this.checkboxTraceCommEnable.Size = new System.Drawing.Size(344, 21);
			this.checkboxTraceCommEnable.TabIndex = 0;
			this.checkboxTraceCommEnable.Text = "Trace device communication (serial port and/or ethernet)";
			this.checkboxTraceCommEnable.UseVisualStyleBackColor = false;
			//
			// checkboxTraceAdvanced
			//
			this.checkboxTraceAdvanced.AutoSize = true;
			this.checkboxTraceAdvanced.Location = new System.Drawing.Point(16, 94);
			this.checkboxTraceAdvanced.Name = "checkboxTraceAdvanced";
			this.checkboxTraceAdvanced.Size = new System.Drawing.Size(285, 21);
			this.checkboxTraceAdvanced.TabIndex = 1;
			this.checkboxTraceAdvanced.Text = "Extended trace information and recordings";
			this.checkboxTraceAdvanced.UseVisualStyleBackColor = false;
			//
			// SettingsPageDevelopment
			//
			this.Controls.Add(this.groupBoxTrace);
			this.Name = "SettingsPageDevelopment";
			this.PageHeaderTitle = "Development";
			this.PageTitleText = "Development";
			this.groupBoxTrace.ResumeLayout(false);
			this.groupBoxTrace.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
