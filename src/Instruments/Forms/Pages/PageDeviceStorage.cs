/*
 * Lists the storages of the active device, shows details of the selected one, and lets the user
 * read, write, reset or save their content. A device read fills the list with storage names.
 * Picking a name looks the store up and sets Store, which is the shared state for the page.
 * UpdateSelected loads that store's content into the editor, and edits flow back through
 * XContentChanged into ContentCurrent. OnIdle redraws the details and button states from Store on
 * each pass. Every operation catches its own exceptions and reports them to the footer and the
 * trace.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Norletec.Framework.Controls;
using Norletec.Framework.Forms;
using Norletec.Diagnostics;
using Norletec.Instruments;
using Norletec.Windows;
using Norletec.Xml;

namespace Norletec.Instruments.Forms.Pages
{
	/// <summary>
	/// Page to handle device storages.
	/// </summary>
	public class PageDeviceStorage : PageDeviceBase
	{
		/// <summary>
		/// Selected storage.
		/// </summary>
		private AdxDeviceStore Store { get; set; }

		/// <summary>
		/// Creates the page.
		/// </summary>
		public PageDeviceStorage()
		{
			// Builds the controls and wires their event handlers; this must run before any handler
			// or OnIdle touches a control.
			InitializeComponent();
		}

		#region Page Events

		/// <summary>
		/// Config the page.
		/// </summary>
		/// <param name="config">Configuration xml</param>
		/// <param name="write">True to write values.</param>
		/// <param name="xpath">XML path</param>
		protected override void OnConfig(XmlConfig config, bool write, string xpath)
		{
		}

		/// <summary>
		/// Updates the user interface.
		/// </summary>
		protected override void OnIdle()
		{
			base.OnIdle();

			// The list gets its data source only from OperationReadDevice, so saving all stores
			// stays disabled until the first successful device read.
			labelHardcopyStores.Enabled = xListBoxSelection.DataSource != null;

			//
			// No storage selected
			//
			if (Store == null)
			{
				// Runs after OperationReadDevice sets Store to null, so the details left from the
				// previous store are wiped on the next idle pass.
				xTextBoxName.Text = string.Empty;
				xTextBoxType.Text = string.Empty;
				xTextBoxAccess.Text = string.Empty;
				xTextBoxMaxByteSize.Text = string.Empty;
				xTextBoxDeviceByteSize.Text = string.Empty;
				xTextBoxActualByteSize.Text = string.Empty;
				xTextBoxActualByteSize.ForeColor = System.Drawing.Color.Black;
				bReadSelected.Enabled = false;
				bWriteSelected.Enabled = false;
				bDefaultSelected.Enabled = false;
				labelHardcopy.Enabled = false;
			}
			//
			// Storage selected
			//
			else
			{
				//
				// Varibles
				//
				var store = Store;
				// The store's flags and sizes are read once here and drive the visibility and
				// enabled states set below in the same pass.
				var canWrite = store.CanWrite;
				var canDefault = store.CanDefault;
				var hasReaded = store.HasReaded;
				// Only content above the limit exceeds it. Example: with a maximum of 4096 bytes,
				// content of exactly 4096 UTF-8 bytes still fits, and 4097 bytes turn the size red.
				var maxByteSizeExceeded = store.ContentCurrent.ByteSizeUTF8() > store.MaxByteSize;
				//
				// Details to selected storage
				//
				xTextBoxName.Text = store.Name;
				xTextBoxType.Text = store.Type;
				xTextBoxAccess.Text = store.Access;
				// Shows the maximum size through a format string from the language table; the two
				// size fields below use the same approach.
				xTextBoxMaxByteSize.Text = string.Format(Instrument.Lang.iqx, store.MaxByteSize);
				//
				int origLength = store.ContentOriginal.ByteSizeUTF8();
				// Percentage of the maximum taken by the device content, for example 1024 bytes of
				// 4096 gives 25. A zero maximum is guarded, so the percent stays 0 and the next
				// line shows a fixed text instead of a figure.
				double origPercent = store.MaxByteSize != 0 ? (((double)origLength) / store.MaxByteSize) * 100 : 0;
				xTextBoxDeviceByteSize.Text = string.Format(Instrument.Lang.iqy, origLength, (store.MaxByteSize != 0 ? string.Format(Instrument.Lang.iqz, origPercent) : Instrument.Lang.dxo));
				//
				xTextBoxActualByteSize.Text = string.Format(Instrument.Lang.iqx, store.ContentCurrent.ByteSizeUTF8());
				xTextBoxActualByteSize.ForeColor = maxByteSizeExceeded ? System.Drawing.Color.Red : System.Drawing.Color.Black;
				//
				xTextBoxMaxByteSize.Visible = hasReaded && canWrite;
				xTextBoxDeviceByteSize.Visible = hasReaded;
				xTextBoxActualByteSize.Visible = hasReaded && canWrite;
				//
				// Buttons available to selected storage
				//
				bReadSelected.Enabled = true;
				// Read and save stay enabled for any selected store, while write and default
				// follow the store's own flags.
				bWriteSelected.Enabled = canWrite;
				bDefaultSelected.Enabled = canDefault;
				labelHardcopy.Enabled = true;
				//
				// Interface access to the contents of the selected storage
				//
				xContentTextBox.ReadOnly = !canWrite;
				// The label shows whenever the content box reports its content as not valid.
				labelChangesOccurred.Visible = !xContentTextBox.XContentValid;
			}
		}

		#endregion

		#region List Events

		/// <summary>
		/// List selection changed
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void listSelection_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The list holds names, so the selected name is looked up in the device's stores. If
			// the lookup throws, Store keeps its old value and the error only goes to the trace.
			try
			{
				var name = (string)xListBoxSelection.SelectedItem;

				Store = ActiveDevice.Stores[name];

				UpdateSelected();
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
		}

		/// <summary>
		/// List item double click.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void listSelection_DoubleClick(object sender, EventArgs e)
		{
			// A double-click reuses the read button handler, so it reads the selected store under
			// the wait cursor.
			bReadSelected_Click(sender, e);
		}

		#endregion

		#region Read Events

		/// <summary>
		/// Read button selected storage click
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void bReadSelected_Click(object sender, EventArgs e)
		{
			try
			{
				// The finally block restores the cursor even though OperationReadSelected catches
				// its own errors.
				Cursor = Cursors.WaitCursor;

				//
				// Read and update selected storage
				//
				OperationReadSelected();
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Read device storages click.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">LinkLabelLinkClickedEventArgs</param>
		private void bReadDevice_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			//
			// Read device and update user interface
			//
			OperationReadDevice();
		}

		/// <summary>
		/// Read all storages click.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">LinkLabelLinkClickedEventArgs</param>
		private void bReadAllStores_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// This link and the page menu item lead to the same operation.
			OperationReadAllStores();
		}

		#endregion

		#region Write Events

		/// <summary>
		/// Write selected storage contents
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void bWriteSelected_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				//
				// Write selected storage
				//
				OperationWriteSelected();
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		#endregion

		#region Default Events

		/// <summary>
		/// Default selected storage click.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">LinkLabelLinkClickedEventArgs</param>
		private void bDefaultSelected_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// OperationDefaultSelected catches its own exceptions, so the read that follows
				// runs even when the reset failed, and it refreshes the editor from the device.
				Cursor = Cursors.WaitCursor;

				//
				// Reset selected storage to default on the device
				//
				OperationDefaultSelected();

				//
				// Read and update selected storage
				//
				OperationReadSelected();
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		#endregion

		#region Edit Events

		/// <summary>
		/// Storage contents modified.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void xContentTextBox_XContentChanged(object sender, EventArgs e)
		{
			try
			{
				// Each editor change is copied into the store, which keeps the idle size display
				// and the changed marker in the list in step with the editor.
				Store.ContentCurrent = xContentTextBox.XContent;
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
		}

		/// <summary>
		/// Storage content well formated
		/// Only possible for storates of type xml.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void labelContentWellFormat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				var store = Store;

				if (store == null)
					return;

				// Well-formatting is only done for the type that UpdateSelected maps to the Xml
				// editor style; other types return without a change.
				if (store.Type != Instrument.Lang.dxs)
					return;

				// The formatted text replaces the current content, and UpdateSelected then pushes
				// it into the editor.
				store.ContentCurrent = Norletec.Xml.Helper.WellFormat(store.ContentCurrent);

				UpdateSelected();
			}
			catch (Exception ex)
			{
				// Unlike the list handlers, a failure here, such as content that does not parse,
				// is also shown in the footer.
				FooterStatusError(ex.Message);
				Trace.Exc(ex);
			}
		}

		#endregion

		#region Link Events

		/// <summary>
		/// Save selected storage contents locale to the user file system.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void labelHardcopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The inner catch reports errors, and the outer finally resets the cursor on every
				// path, including the early return when no store is selected.
				try
				{
					Cursor = Cursors.WaitCursor;

					var store = Store;

					if (store == null)
						return;

					var folder = ThisProgram.UserDataFolder;
					var filetitle = store.SuggestedFiletitle;
					// The path is the user data folder plus the store's suggested file title and a
					// fixed suffix from the language table.
					var filename = Path.Combine(folder, filetitle + Instrument.Lang.s__);

					// Overwrites, so saving again to the same suggested file title replaces the
					// existing file.
					File.WriteAllText(filename, store.FileContent);
					// The saved file is opened right after it is written.
					Shell.OpenFileSafe(filename);
				}
				catch (Exception ex)
				{
					FooterStatusError(ex.Message);
					Trace.Exc(ex);
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Save all storage contents locale to the user file system.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void labelHardcopyStores_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				var device = ActiveDevice;

				// With no active device nothing is written and nothing is reported.
				if (device == null)
					return;

				var folder = ThisProgram.UserDataFolder;
				var filetitle = device.Stores.SuggestedFiletitle;
				var filename = Path.Combine(folder, filetitle + Instrument.Lang.s__);

				// Same overwrite behaviour as the single-store copy; a repeated save replaces the
				// file.
				File.WriteAllText(filename, device.Stores.FileContent);
				Shell.OpenFileSafe(filename);
			}
			catch (Exception ex)
			{
				FooterStatusError(ex.Message);
				Trace.Exc(ex);
			}
		}

		#endregion
		
		#region Menu Events

		/// <summary>
		/// Adds the menu items of the page.
		/// </summary>
		/// <param name="menuitems">Menu items</param>
		protected internal override void OnMenuInitialize(Collection<MenuPanelItem> menuitems)
		{
			base.OnMenuInitialize(menuitems);

			// Adds one item after the base page's items; clicking it reads every storage.
			var item = new MenuPanelItem();
			menuitems.Add(item);
			item.Text = Instrument.Lang.iqq;
			item.Click += menuReadAllStores_Click;
		}

		/// <summary>
		/// Read all storages menu item click.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">EventArgs</param>
		private void menuReadAllStores_Click(object sender, EventArgs e)
		{
			OperationReadAllStores();
		}

		#endregion

		#region Measure-Draw item.

		/// <summary>
		/// Measure list item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">MeasureItemEventArgs</param>
		private void ListSelection_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			try
			{
				// The row height is the font height plus 8, for example a 16 px font gives 24 px
				// rows. That leaves room for the 4 px inset above and below used when drawing.
				e.ItemHeight = this.Font.Height + 8;
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
		}

		/// <summary>
		/// Draw list item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">DrawItemEventArgs</param>
		private void ListSelection_DrawItem(object sender, DrawItemEventArgs e)
		{
			try
			{
				// The item is cast to a store, and its name and changed marker are drawn in the
				// row.
				var lb = (ListBox)sender;
				var store = (AdxDeviceStore)lb.Items[e.Index];
				var font = this.Font;

				//
				// Draw the background of the item.
				//
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
					e.Graphics.FillRectangle(new SolidBrush(Norletec.Framework.Style.XListBox.BackColorSelected), e.Bounds);
				else
					e.DrawBackground();

				//
				// Create a brush for drawing the text.
				//
				var brush = new SolidBrush(e.ForeColor);

				//
				// Create text formatting with eliipsis.
				//
				StringFormat format = new StringFormat();
				// Text is left-aligned, vertically centred, and cut with an ellipsis when it is
				// too wide.
				format.Alignment = StringAlignment.Near;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;

				//
				// Draw text item first part.
				//
				Rectangle itemRect = Rectangle.Inflate(e.Bounds, -8, -4);

				// The rectangle is the row shrunk by 8 px on each side and 4 px at the top and
				// bottom, so a 200 by 24 row gives a 184 by 16 area.
				e.Graphics.DrawString(store.Name, font, brush, itemRect, format);

				//
				// Draw text item second part.
				//
				if (store.HasContentChanged)
				{
					// The changed marker reuses the same format and rectangle but is drawn
					// right-aligned, opposite the name.
					format.Alignment = StringAlignment.Far;

					e.Graphics.DrawString(Instrument.Lang.iqw, font, brush, itemRect, format);
				}
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
		}

		#endregion		

		#region UI Operation

		/// <summary>
		/// Reads the device storages and the contents of all storages.
		/// </summary>
		private void OperationReadAllStores()
		{
			try
			{
				try
				{
					// Started before the device read, so the reported time covers listing and
					// reading every store.
					Stopwatch sw = new Stopwatch();

					Cursor = Cursors.WaitCursor;

					// Read storages; a failed read has shown its error, and the old list is not read
					if (!OperationReadDevice())
						return;

					// With no storages, nothing is selected and no success status is shown; the
					// device read's own status stays.
					if (ActiveDevice.Stores.Items.Count == 0)
						return;

					// Read contents of every storage
					foreach (AdxDeviceStore store in ActiveDevice.Stores.Items)
					{
						// Stores are read one after another. An exception stops the loop, leaves
						// the remaining stores unread, and shows the error in the footer.
						store.Read();
					}

					// Select first storage
					Store = ActiveDevice.Stores.Items[0];
					// Store is also assigned directly, so it is set even when this selection does
					// not change the list index and raises no event.
					xListBoxSelection.SelectedItem = ActiveDevice.Stores.Items[0].Name;

					// Loads the first store's content into the editor after all reads are done.
					UpdateSelected();

					FooterStatusSuccess(string.Format(Instrument.Lang.iqr, sw.Mark.MilliSeconds));
				}
				catch (Exception ex)
				{
					FooterStatusError(ex.Message);
					Trace.Exc(ex);
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Reads selected storage.
		/// </summary>
		private void OperationReadSelected()
		{
			try
			{
				Stopwatch sw = new Stopwatch();

				// Connects on demand, so reading works without a prior explicit connect.
				if (!ActiveDevice.IsConnected)
					ActiveDevice.Connect();

				Store.Read();

				UpdateSelected();

				FooterStatusSuccess(string.Format(Instrument.Lang.iqt, Store.Name, sw.Mark.MilliSeconds));
			}
			catch (Exception ex)
			{
				FooterStatusError(ex.Message);
				Trace.Exc(ex);
			}
		}

		/// <summary>
		/// Read device storages.
		/// </summary>
		/// <returns>True when the storages were read.</returns>
		private bool OperationReadDevice()
		{
			try
			{
				Stopwatch sw = new Stopwatch();

				// Connects first, so the storage list can be read from a fresh device.
				if (!ActiveDevice.IsConnected)
					ActiveDevice.Connect();

				// Clear selected storage
				Store = null;

				// Clear user interface contents
				xContentTextBox.XContent = string.Empty;

				// Read storages
				ActiveDevice.Stores.FromDevice();

				// Populate list of selection with
				xListBoxSelection.DataSource = ActiveDevice.Stores.Names;

				// Reports success only after the list has been rebuilt from the device.
				FooterStatusSuccess(string.Format(Instrument.Lang.iqs, sw.Mark.MilliSeconds));
				return true;
			}
			catch (Exception ex)
			{
				FooterStatusError(ex.Message);
				Trace.Exc(ex);
				// The false result lets OperationReadAllStores stop before reading the contents of
				// a list that was not refreshed.
				return false;
			}
		}

		/// <summary>
		/// Writes the selected storage contents to the device.
		/// </summary>
		private void OperationWriteSelected()
		{
			// The device's timeout as it is before the write; the finally block restores it even
			// when an exception is thrown before the timeout is raised.
			var transmitTimeout = ActiveDevice.TransmitTimeout;

			try
			{
				Stopwatch sw = new Stopwatch();

				if (!ActiveDevice.IsConnected)
					ActiveDevice.Connect();

				// Read again after connecting, so the finally block restores the value the device
				// holds once connected.
				transmitTimeout = ActiveDevice.TransmitTimeout;

				var store = Store;

				// The editor text is copied into the store just before writing, so what is written
				// is exactly what the editor shows.
				store.ContentCurrent = xContentTextBox.XContent;
				// The timeout is raised to 10000 for both the write and the read-back that
				// follows, then lowered again in finally.
				ActiveDevice.TransmitTimeout = 10000;
				store.Write();
				// Reads the store back after writing, so its content reflects what the device now
				// holds.
				store.Read();

				FooterStatusSuccess(string.Format(Instrument.Lang.iqu, store.Name, sw.Mark.MilliSeconds));
			}
			catch (Exception ex)
			{
				FooterStatusError(ex.Message);
				Trace.Exc(ex);
			}
			finally
			{
				ActiveDevice.TransmitTimeout = transmitTimeout;
			}
		}

		/// <summary>
		/// Defaults the selected storage.
		/// </summary>
		private void OperationDefaultSelected()
		{
			// The device's timeout as it is before the default, restored by the finally block even
			// when an exception is thrown before the timeout is raised. The early return on a null
			// store also passes through finally and restores it.
			uint transmitTimeout = ActiveDevice.TransmitTimeout;

			try
			{
				Stopwatch sw = new Stopwatch();

				// With no store there is nothing to reset.
				if (Store == null)
					return;

				if (!ActiveDevice.IsConnected)
					ActiveDevice.Connect();

				transmitTimeout = ActiveDevice.TransmitTimeout;

				ActiveDevice.TransmitTimeout = 10000U;

				// After the reset, UpdateSelected shows the store's content; the click handler
				// then reads the store again from the device.
				Store.Default();

				UpdateSelected();

				FooterStatusSuccess(string.Format(Instrument.Lang.iqv, Store.Name, sw.Mark.MilliSeconds));
			}
			catch (Exception ex)
			{
				FooterStatusError(ex.Message);
				Trace.Exc(ex);
			}
			finally
			{
				ActiveDevice.TransmitTimeout = transmitTimeout;
			}
		}

		/// <summary>
		/// Update user interface to the selected storage.
		/// </summary>
		private void UpdateSelected()
		{
			try
			{
				// With no store, the editor keeps whatever it shows, for example the empty text
				// set by a device read.
				if (Store == null)
					return;

				// Update content interface.
				xContentTextBox.XContent = null;

				// The editor content is cleared before the style is set and filled again after it.
				// The style comes from comparing the store type with two language entries, with
				// plain text for any other type.
				string type = Store.Type;
				if (type == Instrument.Lang.dxs)
				{
					xContentTextBox.XContentStyle = XContentTextbox.ContentStyle.Xml;
				}
				else if (type == Instrument.Lang.dxt)
				{
					xContentTextBox.XContentStyle = XContentTextbox.ContentStyle.Json;
				}
				else
				{
					xContentTextBox.XContentStyle = XContentTextbox.ContentStyle.Text;
				}

				// Update content.
				xContentTextBox.XContent = Store.ContentCurrent;
			}
			catch (Exception ex)
			{
				FooterStatusError(ex.Message);
				Trace.Exc(ex);
			}
		}

		#endregion

		#region Designer

		private IContainer components = null;

		/// <summary>
		/// Releases the resources used by the page.
		/// </summary>
		/// <param name="disposing">True to release managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the child controls are left to the
			// base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a three-column table: a filling left column, an 8 px gap and a 240 px right
		/// column. The selection group spans both rows on the right, details sit at the top left,
		/// and content fills below them. Layout is suspended while the controls are configured and
		/// resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.xListBoxSelection = new Norletec.Framework.Controls.XListBox();
			this.bReadAllStores = new Norletec.Framework.Controls.XLinkLabel();
			this.labelDeviceByteSize = new Norletec.Framework.Controls.XLabel();
			this.labelType = new Norletec.Framework.Controls.XLabel();
			this.labelMaxByteSize = new Norletec.Framework.Controls.XLabel();
			this.labelName = new Norletec.Framework.Controls.XLabel();
			this.xTextBoxDeviceByteSize = new Norletec.Framework.Controls.XTextEditBox();
			this.xTextBoxType = new Norletec.Framework.Controls.XTextEditBox();
			this.xTextBoxMaxByteSize = new Norletec.Framework.Controls.XTextEditBox();
			this.xTextBoxName = new Norletec.Framework.Controls.XTextEditBox();
			this.xFramePanelContent = new Norletec.Framework.Controls.XFramePanel();
			this.xContentTextBox = new Norletec.Framework.Controls.XContentTextbox();
			this.labelChangesOccurred = new Norletec.Framework.Controls.XLabel();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.xGroupBoxSelection = new Norletec.Framework.Controls.XGroupBox();
			this.tableLayoutPanelSelection = new System.Windows.Forms.TableLayoutPanel();
			this.xFramePanelSelection = new Norletec.Framework.Controls.XFramePanel();
			this.labelHardcopyStores = new Norletec.Framework.Controls.XLinkLabel();
			this.xGroupBoxDetails = new Norletec.Framework.Controls.XGroupBox();
			this.labelHardcopy = new Norletec.Framework.Controls.XLinkLabel();
			this.bDefaultSelected = new Norletec.Framework.Controls.XLinkLabel();
			this.bWriteSelected = new Norletec.Framework.Controls.XButton();
			this.bReadSelected = new Norletec.Framework.Controls.XButton();
			this.labelAccess = new Norletec.Framework.Controls.XLabel();
			this.labelActualByteSize = new Norletec.Framework.Controls.XLabel();
			this.xTextBoxAccess = new Norletec.Framework.Controls.XTextEditBox();
			this.xTextBoxActualByteSize = new Norletec.Framework.Controls.XTextEditBox();
			this.xGroupBoxContent = new Norletec.Framework.Controls.XGroupBox();
			this.tableLayoutPanelContent = new System.Windows.Forms.TableLayoutPanel();
			this.labelContentWellFormat = new Norletec.Framework.Controls.XLinkLabel();
			this.bReadDevice = new Norletec.Framework.Controls.XLinkLabel();
			this.xFramePanelContent.SuspendLayout();
			this.tableLayoutPanelMain.SuspendLayout();
			this.xGroupBoxSelection.SuspendLayout();
			this.tableLayoutPanelSelection.SuspendLayout();
			this.xFramePanelSelection.SuspendLayout();
			this.xGroupBoxDetails.SuspendLayout();
			this.xGroupBoxContent.SuspendLayout();
			this.tableLayoutPanelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// xListBoxSelection
			// 
			this.xListBoxSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xListBoxSelection.Location = new System.Drawing.Point(8, 8);
			this.xListBoxSelection.Name = Instrument.Lang.ira;
			this.xListBoxSelection.Size = new System.Drawing.Size(196, 394);
			this.xListBoxSelection.TabIndex = 11;
			this.xListBoxSelection.XFont = Norletec.Framework.XFonts.Large;
			this.xListBoxSelection.XListPadding = new System.Windows.Forms.Padding(0);
			this.xListBoxSelection.SelectedIndexChanged += new System.EventHandler(this.listSelection_SelectedIndexChanged);
			this.xListBoxSelection.DoubleClick += new System.EventHandler(this.listSelection_DoubleClick);
			// 
			// bReadAllStores
			// 
			this.bReadAllStores.AutoSize = true;
			this.bReadAllStores.Dock = System.Windows.Forms.DockStyle.Top;
			this.bReadAllStores.Location = new System.Drawing.Point(3, 21);
			this.bReadAllStores.Name = Instrument.Lang.irb;
			this.bReadAllStores.Size = new System.Drawing.Size(212, 17);
			this.bReadAllStores.TabIndex = 8;
			this.bReadAllStores.TabStop = true;
			this.bReadAllStores.Text = Instrument.Lang.irc;
			this.bReadAllStores.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.bReadAllStores.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bReadAllStores_Click);
			// 
			// labelDeviceByteSize
			// 
			this.labelDeviceByteSize.AutoSize = true;
			this.labelDeviceByteSize.Location = new System.Drawing.Point(202, 48);
			this.labelDeviceByteSize.Name = Instrument.Lang.ird;
			this.labelDeviceByteSize.Size = new System.Drawing.Size(98, 17);
			this.labelDeviceByteSize.TabIndex = 2;
			this.labelDeviceByteSize.Text = Instrument.Lang.ire;
			// 
			// labelType
			// 
			this.labelType.AutoSize = true;
			this.labelType.Location = new System.Drawing.Point(16, 48);
			this.labelType.Name = Instrument.Lang.irf;
			this.labelType.Size = new System.Drawing.Size(35, 17);
			this.labelType.TabIndex = 2;
			this.labelType.Text = Instrument.Lang.irg;
			// 
			// labelMaxByteSize
			// 
			this.labelMaxByteSize.AutoSize = true;
			this.labelMaxByteSize.Location = new System.Drawing.Point(202, 24);
			this.labelMaxByteSize.Name = Instrument.Lang.irh;
			this.labelMaxByteSize.Size = new System.Drawing.Size(91, 17);
			this.labelMaxByteSize.TabIndex = 2;
			this.labelMaxByteSize.Text = Instrument.Lang.iri;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(16, 24);
			this.labelName.Name = Instrument.Lang.irj;
			this.labelName.Size = new System.Drawing.Size(43, 17);
			this.labelName.TabIndex = 2;
			this.labelName.Text = Instrument.Lang.dln;
			// 
			// xTextBoxDeviceByteSize
			// 
			this.xTextBoxDeviceByteSize.Location = new System.Drawing.Point(306, 46);
			this.xTextBoxDeviceByteSize.Name = Instrument.Lang.irk;
			this.xTextBoxDeviceByteSize.Size = new System.Drawing.Size(120, 22);
			this.xTextBoxDeviceByteSize.TabIndex = 3;
			this.xTextBoxDeviceByteSize.Text = Instrument.Lang.irl;
			this.xTextBoxDeviceByteSize.XBackColor = Norletec.Framework.XColors.BackColor;
			this.xTextBoxDeviceByteSize.XReadOnly = true;
			// 
			// xTextBoxType
			// 
			this.xTextBoxType.Location = new System.Drawing.Point(68, 46);
			this.xTextBoxType.Name = Instrument.Lang.irm;
			this.xTextBoxType.Size = new System.Drawing.Size(120, 22);
			this.xTextBoxType.TabIndex = 3;
			this.xTextBoxType.Text = Instrument.Lang.irn;
			this.xTextBoxType.XBackColor = Norletec.Framework.XColors.BackColor;
			this.xTextBoxType.XReadOnly = true;
			// 
			// xTextBoxMaxByteSize
			// 
			this.xTextBoxMaxByteSize.Location = new System.Drawing.Point(306, 22);
			this.xTextBoxMaxByteSize.Name = Instrument.Lang.iro;
			this.xTextBoxMaxByteSize.Size = new System.Drawing.Size(120, 22);
			this.xTextBoxMaxByteSize.TabIndex = 3;
			this.xTextBoxMaxByteSize.Text = Instrument.Lang.irp;
			this.xTextBoxMaxByteSize.XBackColor = Norletec.Framework.XColors.BackColor;
			this.xTextBoxMaxByteSize.XReadOnly = true;
			// 
			// xTextBoxName
			// 
			this.xTextBoxName.Location = new System.Drawing.Point(68, 22);
			this.xTextBoxName.Name = Instrument.Lang.irq;
			this.xTextBoxName.Size = new System.Drawing.Size(120, 22);
			this.xTextBoxName.TabIndex = 3;
			this.xTextBoxName.Text = Instrument.Lang.irr;
			this.xTextBoxName.XBackColor = Norletec.Framework.XColors.BackColor;
			this.xTextBoxName.XForeColor = Norletec.Framework.XColors.Blue;
			this.xTextBoxName.XReadOnly = true;
			// 
			// xFramePanelContent
			// 
			this.tableLayoutPanelContent.SetColumnSpan(this.xFramePanelContent, 3);
			this.xFramePanelContent.Controls.Add(this.xContentTextBox);
			this.xFramePanelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xFramePanelContent.Location = new System.Drawing.Point(3, 28);
			this.xFramePanelContent.Name = Instrument.Lang.irs;
			this.xFramePanelContent.Size = new System.Drawing.Size(658, 334);
			this.xFramePanelContent.TabIndex = 15;
			this.xFramePanelContent.XBackColor = Norletec.Framework.XColors.White;
			// 
			// xContentTextBox
			// 
			this.xContentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xContentTextBox.Location = new System.Drawing.Point(8, 8);
			this.xContentTextBox.Name = Instrument.Lang.irt;
			this.xContentTextBox.ReadOnly = false;
			this.xContentTextBox.Size = new System.Drawing.Size(642, 318);
			this.xContentTextBox.TabIndex = 0;
			this.xContentTextBox.XContentStyle = Norletec.Framework.Controls.XContentTextbox.ContentStyle.Xml;
			this.xContentTextBox.XContentChanged += new System.EventHandler(this.xContentTextBox_XContentChanged);
			// 
			// labelChangesOccurred
			// 
			this.labelChangesOccurred.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.labelChangesOccurred.AutoSize = true;
			this.labelChangesOccurred.Location = new System.Drawing.Point(569, 3);
			this.labelChangesOccurred.Margin = new System.Windows.Forms.Padding(3);
			this.labelChangesOccurred.Name = Instrument.Lang.iru;
			this.labelChangesOccurred.Size = new System.Drawing.Size(92, 17);
			this.labelChangesOccurred.TabIndex = 14;
			this.labelChangesOccurred.Text = Instrument.Lang.irv;
			this.labelChangesOccurred.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelChangesOccurred.XForeColor = Norletec.Framework.XColors.Red;
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.ColumnCount = 3;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
			this.tableLayoutPanelMain.Controls.Add(this.xGroupBoxSelection, 2, 0);
			this.tableLayoutPanelMain.Controls.Add(this.xGroupBoxDetails, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.xGroupBoxContent, 0, 1);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(8, 78);
			this.tableLayoutPanelMain.Name = Instrument.Lang.djf;
			this.tableLayoutPanelMain.RowCount = 2;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(934, 514);
			this.tableLayoutPanelMain.TabIndex = 5;
			// 
			// xGroupBoxSelection
			// 
			this.xGroupBoxSelection.Controls.Add(this.tableLayoutPanelSelection);
			this.xGroupBoxSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xGroupBoxSelection.Location = new System.Drawing.Point(697, 3);
			this.xGroupBoxSelection.Name = Instrument.Lang.irw;
			this.tableLayoutPanelMain.SetRowSpan(this.xGroupBoxSelection, 2);
			this.xGroupBoxSelection.Size = new System.Drawing.Size(234, 508);
			this.xGroupBoxSelection.TabIndex = 0;
			this.xGroupBoxSelection.TabStop = false;
			this.xGroupBoxSelection.XTitle = Instrument.Lang.irx;
			// 
			// tableLayoutPanelSelection
			// 
			this.tableLayoutPanelSelection.ColumnCount = 1;
			this.tableLayoutPanelSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSelection.Controls.Add(this.bReadAllStores, 0, 1);
			this.tableLayoutPanelSelection.Controls.Add(this.xFramePanelSelection, 0, 2);
			this.tableLayoutPanelSelection.Controls.Add(this.labelHardcopyStores, 0, 3);
			this.tableLayoutPanelSelection.Controls.Add(this.bReadDevice, 0, 0);
			this.tableLayoutPanelSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelSelection.Location = new System.Drawing.Point(8, 26);
			this.tableLayoutPanelSelection.Name = Instrument.Lang.iry;
			this.tableLayoutPanelSelection.RowCount = 4;
			this.tableLayoutPanelSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelSelection.Size = new System.Drawing.Size(218, 474);
			this.tableLayoutPanelSelection.TabIndex = 0;
			// 
			// xFramePanelSelection
			// 
			this.xFramePanelSelection.Controls.Add(this.xListBoxSelection);
			this.xFramePanelSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xFramePanelSelection.Location = new System.Drawing.Point(3, 42);
			this.xFramePanelSelection.Name = Instrument.Lang.irz;
			this.xFramePanelSelection.Size = new System.Drawing.Size(212, 410);
			this.xFramePanelSelection.TabIndex = 12;
			this.xFramePanelSelection.XBackColor = Norletec.Framework.XColors.White;
			// 
			// labelHardcopyStores
			// 
			this.labelHardcopyStores.AutoSize = true;
			this.labelHardcopyStores.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelHardcopyStores.Location = new System.Drawing.Point(3, 456);
			this.labelHardcopyStores.Name = Instrument.Lang.isa;
			this.labelHardcopyStores.Size = new System.Drawing.Size(212, 17);
			this.labelHardcopyStores.TabIndex = 13;
			this.labelHardcopyStores.TabStop = true;
			this.labelHardcopyStores.Text = Instrument.Lang.isb;
			this.labelHardcopyStores.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelHardcopyStores.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelHardcopyStores_LinkClicked);
			// 
			// xGroupBoxDetails
			// 
			this.xGroupBoxDetails.Controls.Add(this.labelHardcopy);
			this.xGroupBoxDetails.Controls.Add(this.bDefaultSelected);
			this.xGroupBoxDetails.Controls.Add(this.bWriteSelected);
			this.xGroupBoxDetails.Controls.Add(this.bReadSelected);
			this.xGroupBoxDetails.Controls.Add(this.labelName);
			this.xGroupBoxDetails.Controls.Add(this.labelDeviceByteSize);
			this.xGroupBoxDetails.Controls.Add(this.xTextBoxName);
			this.xGroupBoxDetails.Controls.Add(this.labelAccess);
			this.xGroupBoxDetails.Controls.Add(this.labelType);
			this.xGroupBoxDetails.Controls.Add(this.xTextBoxMaxByteSize);
			this.xGroupBoxDetails.Controls.Add(this.labelActualByteSize);
			this.xGroupBoxDetails.Controls.Add(this.labelMaxByteSize);
			this.xGroupBoxDetails.Controls.Add(this.xTextBoxAccess);
			this.xGroupBoxDetails.Controls.Add(this.xTextBoxType);
			this.xGroupBoxDetails.Controls.Add(this.xTextBoxActualByteSize);
			this.xGroupBoxDetails.Controls.Add(this.xTextBoxDeviceByteSize);
			this.xGroupBoxDetails.Dock = System.Windows.Forms.DockStyle.Top;
			this.xGroupBoxDetails.Location = new System.Drawing.Point(3, 3);
			this.xGroupBoxDetails.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
			this.xGroupBoxDetails.Name = Instrument.Lang.isc;
			this.xGroupBoxDetails.Size = new System.Drawing.Size(680, 98);
			this.xGroupBoxDetails.TabIndex = 1;
			this.xGroupBoxDetails.TabStop = false;
			this.xGroupBoxDetails.XTitle = Instrument.Lang.isd;
			// 
			// labelHardcopy
			// 
			this.labelHardcopy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.labelHardcopy.Location = new System.Drawing.Point(569, 72);
			this.labelHardcopy.Margin = new System.Windows.Forms.Padding(6, 4, 3, 3);
			this.labelHardcopy.Name = Instrument.Lang.ise;
			this.labelHardcopy.Size = new System.Drawing.Size(100, 17);
			this.labelHardcopy.TabIndex = 17;
			this.labelHardcopy.TabStop = true;
			this.labelHardcopy.Text = Instrument.Lang.isf;
			this.labelHardcopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelHardcopy_LinkClicked);
			// 
			// bDefaultSelected
			// 
			this.bDefaultSelected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bDefaultSelected.Location = new System.Drawing.Point(449, 72);
			this.bDefaultSelected.Margin = new System.Windows.Forms.Padding(6, 4, 3, 3);
			this.bDefaultSelected.Name = Instrument.Lang.isg;
			this.bDefaultSelected.Size = new System.Drawing.Size(100, 17);
			this.bDefaultSelected.TabIndex = 17;
			this.bDefaultSelected.TabStop = true;
			this.bDefaultSelected.Text = Instrument.Lang.ish;
			this.bDefaultSelected.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bDefaultSelected_Click);
			// 
			// bWriteSelected
			// 
			this.bWriteSelected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bWriteSelected.AutoSize = true;
			this.bWriteSelected.Location = new System.Drawing.Point(569, 24);
			this.bWriteSelected.Margin = new System.Windows.Forms.Padding(6, 4, 3, 3);
			this.bWriteSelected.Name = Instrument.Lang.isi;
			this.bWriteSelected.Size = new System.Drawing.Size(100, 30);
			this.bWriteSelected.TabIndex = 17;
			this.bWriteSelected.Text = Instrument.Lang.isj;
			this.bWriteSelected.Click += new System.EventHandler(this.bWriteSelected_Click);
			// 
			// bReadSelected
			// 
			this.bReadSelected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bReadSelected.AutoSize = true;
			this.bReadSelected.Location = new System.Drawing.Point(449, 24);
			this.bReadSelected.Margin = new System.Windows.Forms.Padding(6, 4, 3, 3);
			this.bReadSelected.Name = Instrument.Lang.isk;
			this.bReadSelected.Size = new System.Drawing.Size(100, 30);
			this.bReadSelected.TabIndex = 17;
			this.bReadSelected.Text = Instrument.Lang.isl;
			this.bReadSelected.Click += new System.EventHandler(this.bReadSelected_Click);
			// 
			// labelAccess
			// 
			this.labelAccess.AutoSize = true;
			this.labelAccess.Location = new System.Drawing.Point(16, 72);
			this.labelAccess.Name = Instrument.Lang.ism;
			this.labelAccess.Size = new System.Drawing.Size(47, 17);
			this.labelAccess.TabIndex = 2;
			this.labelAccess.Text = Instrument.Lang.isn;
			// 
			// labelActualByteSize
			// 
			this.labelActualByteSize.AutoSize = true;
			this.labelActualByteSize.Location = new System.Drawing.Point(202, 72);
			this.labelActualByteSize.Name = Instrument.Lang.iso;
			this.labelActualByteSize.Size = new System.Drawing.Size(87, 17);
			this.labelActualByteSize.TabIndex = 2;
			this.labelActualByteSize.Text = Instrument.Lang.isp;
			// 
			// xTextBoxAccess
			// 
			this.xTextBoxAccess.Location = new System.Drawing.Point(68, 70);
			this.xTextBoxAccess.Name = Instrument.Lang.isq;
			this.xTextBoxAccess.Size = new System.Drawing.Size(120, 22);
			this.xTextBoxAccess.TabIndex = 3;
			this.xTextBoxAccess.Text = Instrument.Lang.isr;
			this.xTextBoxAccess.XBackColor = Norletec.Framework.XColors.BackColor;
			this.xTextBoxAccess.XReadOnly = true;
			// 
			// xTextBoxActualByteSize
			// 
			this.xTextBoxActualByteSize.Location = new System.Drawing.Point(306, 70);
			this.xTextBoxActualByteSize.Name = Instrument.Lang.iss;
			this.xTextBoxActualByteSize.Size = new System.Drawing.Size(120, 22);
			this.xTextBoxActualByteSize.TabIndex = 3;
			this.xTextBoxActualByteSize.Text = Instrument.Lang.ist;
			this.xTextBoxActualByteSize.XBackColor = Norletec.Framework.XColors.BackColor;
			this.xTextBoxActualByteSize.XReadOnly = true;
			// 
			// xGroupBoxContent
			// 
			this.xGroupBoxContent.Controls.Add(this.tableLayoutPanelContent);
			this.xGroupBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xGroupBoxContent.Location = new System.Drawing.Point(3, 112);
			this.xGroupBoxContent.Name = Instrument.Lang.isu;
			this.xGroupBoxContent.Size = new System.Drawing.Size(680, 399);
			this.xGroupBoxContent.TabIndex = 1;
			this.xGroupBoxContent.TabStop = false;
			this.xGroupBoxContent.XTitle = Instrument.Lang.isv;
			// 
			// tableLayoutPanelContent
			// 
			this.tableLayoutPanelContent.ColumnCount = 3;
			this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
			this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelContent.Controls.Add(this.labelContentWellFormat, 0, 0);
			this.tableLayoutPanelContent.Controls.Add(this.xFramePanelContent, 0, 1);
			this.tableLayoutPanelContent.Controls.Add(this.labelChangesOccurred, 2, 0);
			this.tableLayoutPanelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelContent.Location = new System.Drawing.Point(8, 26);
			this.tableLayoutPanelContent.Name = Instrument.Lang.isw;
			this.tableLayoutPanelContent.RowCount = 2;
			this.tableLayoutPanelContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanelContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelContent.Size = new System.Drawing.Size(664, 365);
			this.tableLayoutPanelContent.TabIndex = 16;
			// 
			// labelContentWellFormat
			// 
			this.labelContentWellFormat.Location = new System.Drawing.Point(3, 1);
			this.labelContentWellFormat.Name = Instrument.Lang.isx;
			this.labelContentWellFormat.Size = new System.Drawing.Size(96, 17);
			this.labelContentWellFormat.TabIndex = 16;
			this.labelContentWellFormat.TabStop = true;
			this.labelContentWellFormat.Text = Instrument.Lang.isy;
			this.labelContentWellFormat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelContentWellFormat_LinkClicked);
			// 
			// bReadDevice
			// 
			this.bReadDevice.AutoSize = true;
			this.bReadDevice.Dock = System.Windows.Forms.DockStyle.Top;
			this.bReadDevice.Location = new System.Drawing.Point(3, 1);
			this.bReadDevice.Name = Instrument.Lang.isz;
			this.bReadDevice.Size = new System.Drawing.Size(212, 17);
			this.bReadDevice.TabIndex = 14;
			this.bReadDevice.TabStop = true;
			this.bReadDevice.Text = Instrument.Lang.ita;
			this.bReadDevice.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.bReadDevice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bReadDevice_Click);
			// 
			// PageDeviceStorage
			// 
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Name = Instrument.Lang.itb;
			this.PageTitleText = Instrument.Lang.itc;
			this.Controls.SetChildIndex(this.tableLayoutPanelMain, 0);
			this.xFramePanelContent.ResumeLayout(false);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.xGroupBoxSelection.ResumeLayout(false);
			this.tableLayoutPanelSelection.ResumeLayout(false);
			this.tableLayoutPanelSelection.PerformLayout();
			this.xFramePanelSelection.ResumeLayout(false);
			this.xGroupBoxDetails.ResumeLayout(false);
			this.xGroupBoxDetails.PerformLayout();
			this.xGroupBoxContent.ResumeLayout(false);
			this.tableLayoutPanelContent.ResumeLayout(false);
			this.tableLayoutPanelContent.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Controls created and wired by InitializeComponent and read by the handlers and OnIdle
		/// above.
		/// </summary>
		private Norletec.Framework.Controls.XListBox xListBoxSelection;
		private Norletec.Framework.Controls.XLinkLabel bReadAllStores;
		private Norletec.Framework.Controls.XLabel labelName;
		private Norletec.Framework.Controls.XTextEditBox xTextBoxName;
		private Norletec.Framework.Controls.XLabel labelDeviceByteSize;
		private Norletec.Framework.Controls.XLabel labelMaxByteSize;
		private Norletec.Framework.Controls.XTextEditBox xTextBoxDeviceByteSize;
		private Norletec.Framework.Controls.XTextEditBox xTextBoxMaxByteSize;
		private Norletec.Framework.Controls.XLabel labelType;
		private Norletec.Framework.Controls.XTextEditBox xTextBoxType;
		private Norletec.Framework.Controls.XFramePanel xFramePanelContent;
		private Norletec.Framework.Controls.XContentTextbox xContentTextBox;
		private Norletec.Framework.Controls.XLabel labelChangesOccurred;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private Norletec.Framework.Controls.XGroupBox xGroupBoxSelection;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelection;
		private Norletec.Framework.Controls.XGroupBox xGroupBoxDetails;
		private Norletec.Framework.Controls.XGroupBox xGroupBoxContent;
		private Norletec.Framework.Controls.XLinkLabel bDefaultSelected;
		private Norletec.Framework.Controls.XButton bWriteSelected;
		private Norletec.Framework.Controls.XButton bReadSelected;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContent;
		private Norletec.Framework.Controls.XLabel labelActualByteSize;
		private Norletec.Framework.Controls.XTextEditBox xTextBoxActualByteSize;
		private Norletec.Framework.Controls.XFramePanel xFramePanelSelection;
		private Norletec.Framework.Controls.XLabel labelAccess;
		private Norletec.Framework.Controls.XTextEditBox xTextBoxAccess;
		private Norletec.Framework.Controls.XLinkLabel labelContentWellFormat;
		private Norletec.Framework.Controls.XLinkLabel labelHardcopyStores;
		private Norletec.Framework.Controls.XLinkLabel labelHardcopy;
		private Norletec.Framework.Controls.XLinkLabel bReadDevice;

		#endregion
	}
}
