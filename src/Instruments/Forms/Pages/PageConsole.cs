/*
 * A Windows Forms page that lets the user send raw text commands to the active device and read or
 * switch the device's tasks, with every result echoed into a read-only console box. Each device
 * action follows the same path: return if PageDeviceBase.ActiveDevice is null, connect if it is
 * not connected, call one of the device's Transmit, Tasks, Commands, Meas or Info members, then
 * append the outcome or the error text to rtbConsole. Sent commands are trimmed, stripped of
 * control characters and pushed to the front of a history list. That list feeds the command combo
 * box and is read or written through OnConfig. The task list is loaded automatically after a
 * successful connect, and a task is activated by double-clicking it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using Norletec.Framework.Linq;
using Norletec.Instruments;
using Norletec.Instruments.Adx;
using Norletec.Measurement;
using Norletec.Framework;
using Norletec.Framework.Controls;
using Norletec.Framework.Forms;
using Norletec.Collections.Generic;
using Norletec.Diagnostics;
using Norletec.Xml;

namespace Norletec.Instruments.Forms.Pages
{
	public class PageConsole : PageDeviceBase
	{
		/// <summary>
		/// Typed commands, newest first as AddCommandHistory inserts them. The collection is
		/// exchanged with the page configuration in OnConfig.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly UniqueNoEmptyStringCollection commandHistory = new UniqueNoEmptyStringCollection(200);

		/// <summary>
		/// Designer component container, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// 'Default commands' LinkLabel
		private XLinkLabel linkCommands;
        // 'Clear' LinkLabel
        private XLinkLabel linkClear;
        private XFramePanel consolePanel;
        private ColoredTextBox rtbConsole;
        // 'Send' button
        private Button buttonSend;
        // 'Read tasks' LinkLabel
        private XLinkLabel linkGetTasks;
        private FlatComboxBox comboCommand;
        private XLabel labelDuration;
        private XGroupBox groupCommand;
        private XGroupBox groupTasks;
        private TableLayoutPanel layoutMain;
        private XGroupBox groupConsole;
        private TableLayoutPanel layoutCommand;
        private TableLayoutPanel layoutConsole;
        private TableLayoutPanel layoutTasks;
        private FlowLayoutPanel flowClear;
        private FlowLayoutPanel flowCommandLinks;
        private XListControl taskselection;
        private XLinkLabel linkDeviceCommands;
        private XLinkLabel linkActiveTask;

        private UniqueNoEmptyStringCollection CommandHistory => commandHistory;

        /// <summary>
        /// Adds one menu entry after the base entries; clicking it dumps the device's measurement
        /// rows into the console through GetDevicePreview.
        /// </summary>
        protected internal override void OnMenuInitialize(Collection<MenuPanelItem> menuitems)
        {
            base.OnMenuInitialize(menuitems);

            MenuPanelItem item;

            item = new MenuPanelItem();
            menuitems.Add(item);
            item.Text = Language.ConsoleMenuTitle;
            item.Click += menuPreview_Click;
        }

        /// <summary>
        /// Fills the task list as soon as the base connect handling has finished. Any failure here
        /// is only traced and is not shown in the console.
        /// </summary>
        protected override void OnActionConnectSuccess()
        {
            try
            {
                base.OnActionConnectSuccess();

                GetDeviceTasks();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        /// <summary>
        /// A single Exchange call serves both directions: when write is true the history is stored
        /// under xpath, otherwise it is loaded from there into the same collection.
        /// </summary>
        protected override void OnConfig(XmlConfig config, bool write, string xpath)
        {
            base.OnConfig(config, write, xpath);

            config.Exchange(write, xpath, "CommandHistory", CommandHistory);
        }

        public PageConsole()
        {
            InitializeComponent();

            // Clears the designer's "Duration" text so the label stays empty until the first
            // command has been sent.
            labelDuration.Text = string.Empty;
        }

		/// <summary>
		/// Rebinds the combo box to a snapshot array of the history and preloads the newest entry,
		/// so the last command can be resent straight away. Select puts the focus in the edit
		/// field.
		/// </summary>
		protected override void OnEnterPage(bool firsttime)
		{
			base.OnEnterPage(firsttime);

            // Fill the last texts
            comboCommand.DataSource = CommandHistory.ToArray();
            if (CommandHistory.Count != 0) comboCommand.Text = CommandHistory.FirstItem;

            comboCommand.Select();
		}

        /// <summary>
        /// Normalizes the text the same way SendCommand does, so history entries match what is
        /// actually transmitted. Errors are only traced.
        /// </summary>
        private void AddCommandHistory(string newcommand)
        {
            try
            {
                newcommand = newcommand.Trim();
                newcommand = newcommand.RemoveControlChars();

                CommandHistory.InsertAtFirst(newcommand);
                // The combo box is bound to an array copy, not to the live collection, so it has
                // to be rebound after every insert; clearing DataSource first makes it drop the
                // old item list.
                comboCommand.DataSource = null;
                comboCommand.DataSource = CommandHistory.ToArray();
                comboCommand.Text = CommandHistory.FirstItem;
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }
        /// <summary>
        /// Sends one console command and waits for the single reply. The outer finally restores the
        /// device's transmit timeout on every exit, including the early return and a failed
        /// transmit. The inner catch clears the statistics label and writes the error text to the
        /// console. The command is added to the history before it is transmitted, so a command that
        /// fails still appears in the drop-down.
        /// </summary>
        private void SendCommand(string command)
        {
            try
            {
                try
                {
                    if (PageDeviceBase.ActiveDevice == null) return;

                    if (!PageDeviceBase.ActiveDevice.IsConnected) PageDeviceBase.ActiveDevice.Connect();

                    // Overrides the device timeout for this exchange only; ResetTransmitTimeout in
                    // the finally block undoes it.
                    PageDeviceBase.ActiveDevice.TransmitTimeout = 5000;

                    command = command.Trim();
                    command = command.RemoveControlChars();

                    AdxMessage sentMessage = new AdxMessage(command);
                    AdxMessage receivedMessage = new AdxMessage();

                    // Add to command history
                    AddCommandHistory(command);

                    // Send console command
                    PageDeviceBase.ActiveDevice.Transmit(sentMessage, out receivedMessage, 1);

                    // Write duration and byte counts
                    double duration = PageDeviceBase.ActiveDevice.PortStatistics.DurationLast;
                    // Byte counts come from serializing both messages again. For example, 6 bytes
                    // sent and 10 bytes received give a total of 16, and the format receives them
                    // in the order total, sent, received, then the last duration.
                    int sentBytes = sentMessage.ByteSerialize().Count;
                    int receivedBytes = receivedMessage.ByteSerialize().Count;
                    int totalBytes = sentBytes + receivedBytes;
                    labelDuration.Text = string.Format(Language.ConsoleDurationTextFormat,
                        totalBytes, sentBytes, receivedBytes, duration);

                    // Output result
                    // Only the reply is echoed; the sent command itself is not written to the
                    // console.
                    rtbConsole.AppendMessage(receivedMessage.Complete + Environment.NewLine, false);
                }
                catch (Exception ex)
                {
                    labelDuration.Text = string.Empty;

                    string text = Language.ConsoleCommandErrorText + ex.Message;
                    rtbConsole.AppendMessage(text + Environment.NewLine, false);
                }
            }
            finally
            {
                // The null-conditional is needed because this block also runs after the early
                // return taken when there is no active device.
                PageDeviceBase.ActiveDevice?.ResetTransmitTimeout();
            }
        }
        /// <summary>
        /// FromDevice refreshes the device's task collection, and its Items then become the list's
        /// data source. Errors go to the console, not to Trace.
        /// </summary>
        private void GetDeviceTasks()
        {
            try
            {
                if (PageDeviceBase.ActiveDevice == null) return;

                if (!PageDeviceBase.ActiveDevice.IsConnected) PageDeviceBase.ActiveDevice.Connect();

                PageDeviceBase.ActiveDevice.Tasks.FromDevice();
                taskselection.DataSource = PageDeviceBase.ActiveDevice.Tasks.Items;
            }
            catch (Exception ex)
            {
                string text = Language.ConsoleCommandErrorText + ex.Message;
                rtbConsole.AppendMessage(text + Environment.NewLine, false);
            }
        }
        /// <summary>
        /// Requests the task and then reads the active task back from the device, so the console
        /// shows what the device reports and not just the name that was requested.
        /// </summary>
        private void SendDeviceTask(string taskName)
        {
            try
            {
                if (PageDeviceBase.ActiveDevice == null) return;

                if (!PageDeviceBase.ActiveDevice.IsConnected) PageDeviceBase.ActiveDevice.Connect();

                PageDeviceBase.ActiveDevice.Tasks.SetActiveTask(taskName, 1);

                // Output result
                string activeTask = PageDeviceBase.ActiveDevice.Tasks.GetActiveTask(1);
                rtbConsole.AppendMessage(Language.ConsoleActiveTaskText + activeTask + Language.ConsoleActiveOfActiveTaskText + Environment.NewLine, false);
            }
            catch (Exception ex)
            {
                string text = Language.ConsoleCommandErrorText + ex.Message;
                rtbConsole.AppendMessage(text + Environment.NewLine, false);
            }
        }
        /// <summary>
        /// Only queries the device; the active task is not changed.
        /// </summary>
        private void GetDeviceActiveTask()
        {
            try
            {
                if (PageDeviceBase.ActiveDevice == null) return;

                if (!PageDeviceBase.ActiveDevice.IsConnected) PageDeviceBase.ActiveDevice.Connect();

                // Output result
                string activeTask = PageDeviceBase.ActiveDevice.Tasks.GetActiveTask(1);
                rtbConsole.AppendMessage(Language.ConsoleActiveTaskIsText + activeTask + Language.ConsoleActiveOfActiveTaskText + Environment.NewLine, false);
            }
            catch (Exception ex)
            {
                string text = Language.ConsoleCommandErrorText + ex.Message;
                rtbConsole.AppendMessage(text + Environment.NewLine, false);
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
		{
			try
			{
				SendCommand(comboCommand.Text);
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
		}

        private void menuPreview_Click(object sender, EventArgs e) => GetDevicePreview();

        /// <summary>
        /// Writes one console line per measurement row, consisting of the row name and its values
        /// joined by commas. For example, a row "M1" holding 1 and 2 prints "M1: 1, 2". Failures
        /// are traced only.
        /// </summary>
        private void GetDevicePreview()
        {
            try
            {
                if (PageDeviceBase.ActiveDevice == null) return;

                if (!PageDeviceBase.ActiveDevice.IsConnected) PageDeviceBase.ActiveDevice.Connect();

                // Read measurement information and show one line a module row
                foreach (MeasRow row in PageDeviceBase.ActiveDevice.Meas.FromDevice())
                {
                    this.rtbConsole.AppendMessage(row.Name + ": " + string.Join(", ", row), false);
                    this.rtbConsole.AppendNewLine();
                }
            }
            catch (Exception ex)
            {
                Diagnostics.Trace.Exc(ex);
            }
        }
        /// <summary>
        /// Reloads the device's command list and prints each entry with a running index that starts
        /// at 0, using ConsoleDeviceCommandFormat.
        /// </summary>
        private void ShowDeviceCommands()
        {
            try
            {
                if (PageDeviceBase.ActiveDevice == null) return;

                if (!PageDeviceBase.ActiveDevice.IsConnected) PageDeviceBase.ActiveDevice.Connect();

                PageDeviceBase.ActiveDevice.Commands.FromDevice();

                int i = 0;
                foreach (string command in PageDeviceBase.ActiveDevice.Commands.Items)
                {
                    this.rtbConsole.AppendMessage(string.Format(Language.ConsoleDeviceCommandFormat, i, command), false);
                    this.rtbConsole.AppendNewLine();

                    i++;
                }
            }
            catch (Exception ex)
            {
                Diagnostics.Trace.Exc(ex);
            } 
        }
        /// <summary>
        /// Builds a popup of the fixed AdxDevice.DefaultCommands rather than the commands reported
        /// by the device, yet it still connects first. The popup opens at the mouse position
        /// converted to this page's coordinates. Each item sends its own text through
        /// commandMenu_Click.
        /// </summary>
        private void ShowContextCommands()
        {
            try
            {
                if (PageDeviceBase.ActiveDevice == null) return;

                if (!PageDeviceBase.ActiveDevice.IsConnected) PageDeviceBase.ActiveDevice.Connect();

                ContextMenuStrip contextMenu = new ContextMenuStrip()
                {
                    RenderMode = ToolStripRenderMode.System,
                    ShowImageMargin = false,
                    Font = Style.Default.PopupMenuFont
                };

                 // Add task commands
                foreach (string command in AdxDevice.DefaultCommands)
                {
                    var menuItem = new ToolStripMenuItem();
                    contextMenu.Items.Add(menuItem);

                    menuItem.Text = command;
                    menuItem.Click += commandMenu_Click;
                }

                Point point = PointToClient(MousePosition);
                // The menu is released once it has closed and the clicked item has run.
                contextMenu.Closed += (sender, e) => BeginInvoke(new Action(contextMenu.Dispose));
                contextMenu.Show(this, point);
            }
            catch (Exception ex)
            {
                string text = Language.ConsoleCommandErrorText + ex.Message;
                rtbConsole.AppendMessage(text + Environment.NewLine, false);
            }
        }
        /// <summary>
        /// Runs a chosen default command under a wait cursor and then refreshes the device's Info.
        /// If the command contains AdxDevice.ResetCommand, the UI thread blocks for 5 seconds
        /// before Info is read. The finally block restores the cursor even when sending fails.
        /// </summary>
        private void commandMenu_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                ToolStripMenuItem item = sender as ToolStripMenuItem;
                string command = item.Text;

                AddCommandHistory(item.Text);
                SendCommand(item.Text);

                if (command.Contains(AdxDevice.ResetCommand))
                    System.Threading.Thread.Sleep(5000);

                PageDeviceBase.ActiveDevice.Info.FromDevice(1);
            }
            catch (Exception ex)
            {
                string text = Language.ConsoleCommandErrorText + ex.Message;
                rtbConsole.AppendMessage(text + Environment.NewLine, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void tbCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Return in the combo's edit field sends the current text. Marking the key as handled
            // stops the edit control from processing the Enter character itself.
            if(e.KeyChar == Convert.ToChar(Keys.Return))
            {
                e.Handled = true;

                SendCommand(comboCommand.Text);
            }
        }

        private void linkClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.rtbConsole.Clear();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        private void linkGetTasks_Click(object sender, EventArgs e)
        {
            try
            {
                GetDeviceTasks();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        private void linkDeviceCommand_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.ShowDeviceCommands();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }
        private void linkShowCommands_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowContextCommands();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }
        private void linkActiveTask_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.GetDeviceActiveTask();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        /// <summary>
        /// Wired to a double-click on the task list; the selected item is expected to be the task
        /// name as a string.
        /// </summary>
        private void LinkRunTask_Click(object sender, EventArgs e)
        {
            try
            {
                SendDeviceTask((string)taskselection.SelectedItem);
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. layoutMain has a stretching left column, holding the Command group
        /// above the Console group, then an 8-pixel gap and a 240-pixel Tasks column that spans
        /// both rows. The console keeps at most 10000 lines, with word wrap off and both scroll
        /// bars always shown. This method also wires the Send button, the Return key in the combo
        /// box, all the links and the double-click on the task list to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.linkGetTasks = new XLinkLabel();
            this.linkClear = new XLinkLabel();
            this.consolePanel = new XFramePanel();
            this.rtbConsole = new ColoredTextBox();
            this.labelDuration = new XLabel();
            this.buttonSend = new Button();
            this.linkCommands = new XLinkLabel();
            this.comboCommand = new FlatComboxBox();
            this.groupCommand = new XGroupBox();
            this.layoutCommand = new TableLayoutPanel();
            this.flowCommandLinks = new FlowLayoutPanel();
            this.linkDeviceCommands = new XLinkLabel();
            this.groupTasks = new XGroupBox();
            this.layoutTasks = new TableLayoutPanel();
            this.taskselection = new XListControl();
            this.groupConsole = new XGroupBox();
            this.layoutConsole = new TableLayoutPanel();
            this.flowClear = new FlowLayoutPanel();
            this.layoutMain = new TableLayoutPanel();
            this.linkActiveTask = new XLinkLabel();
            this.consolePanel.SuspendLayout();
            this.groupCommand.SuspendLayout();
            this.layoutCommand.SuspendLayout();
            this.flowCommandLinks.SuspendLayout();
            this.groupTasks.SuspendLayout();
            this.layoutTasks.SuspendLayout();
            this.groupConsole.SuspendLayout();
            this.layoutConsole.SuspendLayout();
            this.flowClear.SuspendLayout();
            this.layoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkGetTasks
            // 
            this.linkGetTasks.Dock = DockStyle.Top;
            this.linkGetTasks.Location = new Point(3, 26);
            this.linkGetTasks.Name = "linkGetTasks";
            this.linkGetTasks.Size = new Size(212, 20);
            this.linkGetTasks.TabIndex = 8;
            this.linkGetTasks.TabStop = true;
            this.linkGetTasks.Text = "Read tasks";
            this.linkGetTasks.TextAlign = ContentAlignment.TopRight;
            this.linkGetTasks.Click += new EventHandler(this.linkGetTasks_Click);
            // 
            // linkClear
            // 
            this.linkClear.Location = new Point(3, 1);
            this.linkClear.Name = "linkClear";
            this.linkClear.Size = new Size(97, 20);
            this.linkClear.TabIndex = 5;
            this.linkClear.TabStop = true;
            this.linkClear.Text = "Clear";
            this.linkClear.TextAlign = ContentAlignment.MiddleRight;
            this.linkClear.Click += new EventHandler(this.linkClear_Click);
            // 
            // consolePanel
            // 
            this.layoutConsole.SetColumnSpan(this.consolePanel, 2);
            this.consolePanel.Controls.Add(this.rtbConsole);
            this.consolePanel.Dock = DockStyle.Fill;
            this.consolePanel.Location = new Point(3, 33);
            this.consolePanel.Name = "consolePanel";
            this.consolePanel.Size = new Size(658, 332);
            this.consolePanel.TabIndex = 6;
            this.consolePanel.XBackColor = XColors.White;
            // 
            // rtbConsole
            // 
            this.rtbConsole.BackColor = Color.White;
            this.rtbConsole.BorderStyle = BorderStyle.None;
            this.rtbConsole.Dock = DockStyle.Fill;
            this.rtbConsole.Font = new Font("Consolas", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtbConsole.Location = new Point(8, 8);
            this.rtbConsole.MaxLines = 10000;
            this.rtbConsole.Name = "rtbConsole";
            this.rtbConsole.ReadOnly = true;
            this.rtbConsole.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            this.rtbConsole.Size = new Size(642, 316);
            this.rtbConsole.TabIndex = 1;
            this.rtbConsole.Text = "";
            this.rtbConsole.WordWrap = false;
            // 
            // labelDuration
            // 
            this.labelDuration.Dock = DockStyle.Fill;
            this.labelDuration.Location = new Point(3, 3);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new Size(549, 26);
            this.labelDuration.TabIndex = 2;
            this.labelDuration.Text = "Duration";
            this.labelDuration.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonSend
            // 
            this.buttonSend.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSend.ForeColor = Color.Black;
            this.buttonSend.Location = new Point(581, 4);
            this.buttonSend.Margin = new Padding(6, 4, 3, 3);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new Size(80, 32);
            this.buttonSend.TabIndex = 7;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
            // 
            // linkCommands
            // 
            this.linkCommands.AutoSize = true;
            this.linkCommands.Location = new Point(538, 1);
            this.linkCommands.Name = "linkCommands";
            this.linkCommands.Size = new Size(117, 17);
            this.linkCommands.TabIndex = 5;
            this.linkCommands.TabStop = true;
            this.linkCommands.Text = "Default commands";
            this.linkCommands.TextAlign = ContentAlignment.MiddleRight;
            this.linkCommands.Click += new EventHandler(this.linkShowCommands_Click);
            // 
            // comboCommand
            // 
            this.comboCommand.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.comboCommand.DisplayMember = "";
            this.comboCommand.Dock = DockStyle.Top;
            this.comboCommand.DrawMode = DrawMode.OwnerDrawVariable;
            this.comboCommand.DropDownHeight = 400;
            this.comboCommand.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboCommand.Location = new Point(8, 3);
            this.comboCommand.Margin = new Padding(8, 3, 3, 2);
            this.comboCommand.Name = "comboCommand";
            this.comboCommand.Padding = new Padding(8, 3, 4, 2);
            this.comboCommand.Size = new Size(564, 33);
            this.comboCommand.TabIndex = 9;
            this.comboCommand.ValueMember = "";
            this.comboCommand.XBackColor = XColors.White;
            this.comboCommand.EditFieldKeyPress += new KeyPressEventHandler(this.tbCommand_KeyPress);
            // 
            // groupCommand
            // 
            this.groupCommand.AutoSize = true;
            this.groupCommand.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupCommand.Controls.Add(this.layoutCommand);
            this.groupCommand.Dock = DockStyle.Top;
            this.groupCommand.Location = new Point(3, 3);
            this.groupCommand.Margin = new Padding(3, 3, 3, 8);
            this.groupCommand.Name = "groupCommand";
            this.groupCommand.Size = new Size(680, 98);
            this.groupCommand.TabIndex = 4;
            this.groupCommand.TabStop = false;
            this.groupCommand.XTitle = "Command";
            // 
            // layoutCommand
            // 
            this.layoutCommand.AutoSize = true;
            this.layoutCommand.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutCommand.ColumnCount = 2;
            this.layoutCommand.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutCommand.ColumnStyles.Add(new ColumnStyle());
            this.layoutCommand.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.layoutCommand.Controls.Add(this.comboCommand, 0, 0);
            this.layoutCommand.Controls.Add(this.buttonSend, 1, 0);
            this.layoutCommand.Controls.Add(this.flowCommandLinks, 0, 1);
            this.layoutCommand.Dock = DockStyle.Top;
            this.layoutCommand.Location = new Point(8, 26);
            this.layoutCommand.Name = "layoutCommand";
            this.layoutCommand.RowCount = 2;
            this.layoutCommand.RowStyles.Add(new RowStyle());
            this.layoutCommand.RowStyles.Add(new RowStyle());
            this.layoutCommand.Size = new Size(664, 64);
            this.layoutCommand.TabIndex = 0;
            // 
            // flowCommandLinks
            // 
            this.flowCommandLinks.AutoSize = true;
            this.flowCommandLinks.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutCommand.SetColumnSpan(this.flowCommandLinks, 2);
            this.flowCommandLinks.Controls.Add(this.linkCommands);
            this.flowCommandLinks.Controls.Add(this.linkDeviceCommands);
            this.flowCommandLinks.Dock = DockStyle.Top;
            this.flowCommandLinks.FlowDirection = FlowDirection.RightToLeft;
            this.flowCommandLinks.Location = new Point(3, 42);
            this.flowCommandLinks.Name = "flowCommandLinks";
            this.flowCommandLinks.Size = new Size(658, 19);
            this.flowCommandLinks.TabIndex = 10;
            // 
            // linkDeviceCommands
            // 
            this.linkDeviceCommands.AutoSize = true;
            this.linkDeviceCommands.Location = new Point(384, 1);
            this.linkDeviceCommands.Name = "linkDeviceCommands";
            this.linkDeviceCommands.Size = new Size(148, 17);
            this.linkDeviceCommands.TabIndex = 6;
            this.linkDeviceCommands.TabStop = true;
            this.linkDeviceCommands.Text = "Device commands";
            this.linkDeviceCommands.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkDeviceCommand_Click);
            // 
            // groupTasks
            // 
            this.groupTasks.Controls.Add(this.layoutTasks);
            this.groupTasks.Dock = DockStyle.Fill;
            this.groupTasks.Location = new Point(697, 3);
            this.groupTasks.Name = "groupTasks";
            this.layoutMain.SetRowSpan(this.groupTasks, 2);
            this.groupTasks.Size = new Size(234, 511);
            this.groupTasks.TabIndex = 4;
            this.groupTasks.TabStop = false;
            this.groupTasks.XTitle = "Tasks";
            // 
            // layoutTasks
            // 
            this.layoutTasks.ColumnCount = 1;
            this.layoutTasks.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutTasks.Controls.Add(this.linkGetTasks, 0, 1);
            this.layoutTasks.Controls.Add(this.taskselection, 0, 2);
            this.layoutTasks.Controls.Add(this.linkActiveTask, 0, 0);
            this.layoutTasks.Dock = DockStyle.Fill;
            this.layoutTasks.Location = new Point(8, 26);
            this.layoutTasks.Name = "layoutTasks";
            this.layoutTasks.RowCount = 3;
            this.layoutTasks.RowStyles.Add(new RowStyle());
            this.layoutTasks.RowStyles.Add(new RowStyle());
            this.layoutTasks.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.layoutTasks.Size = new Size(218, 477);
            this.layoutTasks.TabIndex = 0;
            // 
            // taskselection
            // 
            this.taskselection.DisplayMember = "";
            this.taskselection.Dock = DockStyle.Fill;
            this.taskselection.Location = new Point(3, 50);
            this.taskselection.Name = "taskselection";
            this.taskselection.Size = new Size(212, 424);
            this.taskselection.TabIndex = 9;
            this.taskselection.ValueMember = "";
            this.taskselection.XFont = XFonts.Large;
            this.taskselection.XHintText = "Double-click to activate";
            this.taskselection.DoubleClick += new EventHandler(this.LinkRunTask_Click);
            // 
            // groupConsole
            // 
            this.groupConsole.Controls.Add(this.layoutConsole);
            this.groupConsole.Dock = DockStyle.Fill;
            this.groupConsole.Location = new Point(3, 112);
            this.groupConsole.Name = "groupConsole";
            this.groupConsole.Size = new Size(680, 402);
            this.groupConsole.TabIndex = 4;
            this.groupConsole.TabStop = false;
            this.groupConsole.XTitle = "Console";
            // 
            // layoutConsole
            // 
            this.layoutConsole.ColumnCount = 2;
            this.layoutConsole.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutConsole.ColumnStyles.Add(new ColumnStyle());
            this.layoutConsole.Controls.Add(this.consolePanel, 0, 1);
            this.layoutConsole.Controls.Add(this.flowClear, 1, 0);
            this.layoutConsole.Controls.Add(this.labelDuration, 0, 0);
            this.layoutConsole.Dock = DockStyle.Fill;
            this.layoutConsole.Location = new Point(8, 26);
            this.layoutConsole.Name = "layoutConsole";
            this.layoutConsole.RowCount = 3;
            this.layoutConsole.RowStyles.Add(new RowStyle());
            this.layoutConsole.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.layoutConsole.RowStyles.Add(new RowStyle());
            this.layoutConsole.Size = new Size(664, 368);
            this.layoutConsole.TabIndex = 0;
            // 
            // flowClear
            // 
            this.flowClear.AutoSize = true;
            this.flowClear.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowClear.Controls.Add(this.linkClear);
            this.flowClear.Dock = DockStyle.Top;
            this.flowClear.FlowDirection = FlowDirection.RightToLeft;
            this.flowClear.Location = new Point(558, 3);
            this.flowClear.Name = "flowClear";
            this.flowClear.Size = new Size(103, 22);
            this.flowClear.TabIndex = 7;
            // 
            // layoutMain
            // 
            this.layoutMain.AutoSize = true;
            this.layoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutMain.ColumnCount = 3;
            this.layoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            this.layoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            this.layoutMain.Controls.Add(this.groupCommand, 0, 0);
            this.layoutMain.Controls.Add(this.groupTasks, 2, 0);
            this.layoutMain.Controls.Add(this.groupConsole, 0, 1);
            this.layoutMain.Dock = DockStyle.Fill;
            this.layoutMain.Location = new Point(8, 75);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.RowCount = 2;
            this.layoutMain.RowStyles.Add(new RowStyle());
            this.layoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.layoutMain.Size = new Size(934, 517);
            this.layoutMain.TabIndex = 5;
            // 
            // linkActiveTask
            // 
            this.linkActiveTask.Dock = DockStyle.Top;
            this.linkActiveTask.Location = new Point(3, 1);
            this.linkActiveTask.Name = "linkActiveTask";
            this.linkActiveTask.Size = new Size(212, 23);
            this.linkActiveTask.TabIndex = 10;
            this.linkActiveTask.TabStop = true;
            this.linkActiveTask.Text = "Active task";
            this.linkActiveTask.TextAlign = ContentAlignment.TopRight;
            this.linkActiveTask.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkActiveTask_Click);
            // 
            // PageConsole
            // 
            this.Controls.Add(this.layoutMain);
            this.Name = "PageConsole";
            this.PageTitleText = "Console";
            this.Controls.SetChildIndex(this.layoutMain, 0);
            this.consolePanel.ResumeLayout(false);
            this.groupCommand.ResumeLayout(false);
            this.groupCommand.PerformLayout();
            this.layoutCommand.ResumeLayout(false);
            this.layoutCommand.PerformLayout();
            this.flowCommandLinks.ResumeLayout(false);
            this.flowCommandLinks.PerformLayout();
            this.groupTasks.ResumeLayout(false);
            this.layoutTasks.ResumeLayout(false);
            this.groupConsole.ResumeLayout(false);
            this.layoutConsole.ResumeLayout(false);
            this.layoutConsole.PerformLayout();
            this.flowClear.ResumeLayout(false);
            this.layoutMain.ResumeLayout(false);
            this.layoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
