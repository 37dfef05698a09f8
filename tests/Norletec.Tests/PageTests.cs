using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Norletec.Collections.Generic;
using Norletec.Framework.Controls;
using Norletec.Framework.Forms;
using Norletec.Instruments;
using Norletec.Instruments.Drivers;
using Norletec.Instruments.Forms.Dialogs;
using Norletec.Instruments.Forms.Pages;
using Norletec.Xml;
using Xunit;

namespace Norletec.Tests
{
    /// <summary>
    /// The instrument pages on the stand-in instrument of ADX0, each shown in a window of its own
    /// and joined to a main window for its footer; handlers are called as the controls call them.
    /// The main window collection runs alone, so ADX0 and the open dialogs are the tests' own.
    /// </summary>
    [Collection("MainWindow")]
    public class PageTests : IDisposable
    {
        /// <summary>
        /// Binding flags used for every reflection lookup below, so private, protected, public and
        /// static members are all found.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Each test gets its own main window, whose status bar supplies Footer.
        /// </summary>
        private readonly MainForm mainForm = new MainForm();
        /// <summary>
        /// The pages are placed in this window; its size gives them room to lay out.
        /// </summary>
        private readonly Form host = new Form { ClientSize = new Size(950, 600) };

        public PageTests()
        {
            // A new instrument is attached under ADX0 for each test, so changes made by one test
            // do not reach the next.
            FTD2XX.Attach("ADX0", new AdxInstrument());
            // ActiveDevice is static and outlives a test instance, so it is cleared before every
            // test.
            Device = null;
        }

        public void Dispose()
        {
            // Disconnects whatever device the test left connected, then clears the static field,
            // the windows and ThisProgram.MainForm, so no state reaches the next test.
            Device?.Disconnect();
            Device = null;
            host.Dispose();
            mainForm.Dispose();
            ThisProgram.MainForm = null;
        }

        private static AdxDevice Device
        {
            // ActiveDevice is a static property on PageDeviceBase reached through reflection; null
            // is passed as the target because it is static.
            get => (AdxDevice)typeof(PageDeviceBase).GetProperty("ActiveDevice", All).GetValue(null);
            set => typeof(PageDeviceBase).GetProperty("ActiveDevice", All).SetValue(null, value);
        }

        /// <summary>
        /// Creates a page, joins it to mainForm through the MainForm property, shows it inside host
        /// so its controls get handles, and by default runs OnEnterPage(true) as a page switch
        /// would.
        /// </summary>
        private T Show<T>(bool enter = true) where T : ProgramPage, new()
        {
            var page = new T();
            typeof(ProgramPage).GetProperty("MainForm").SetValue(page, mainForm);
            host.Controls.Add(page);
            host.Show();
            if (enter) Call(page, "OnEnterPage", true);
            return page;
        }

        /// <summary>
        /// Walks up the base types, because a private method of a base class is not found when
        /// looking it up on the derived type.
        /// </summary>
        private static MethodInfo Method(Type type, string name) => type.GetMethod(name, All) ?? Method(type.BaseType, name);

        private static object Call(object target, string name, params object[] args) => Method(target.GetType(), name).Invoke(target, args);

        /// <summary>
        /// Event handlers are called with a null sender and null event args, which is what these
        /// handlers receive here.
        /// </summary>
        private static void Click(object target, string handler) => Call(target, handler, null, null);

        private static T Get<T>(object target, string name)
        {
            // GetField on a derived type does not return a base class's private fields, so each
            // type in the chain is searched in turn.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null) return (T)field.GetValue(target);
            }
            // A missing name fails loudly instead of returning a default value.
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// The footer message is the text of the first control inside the main window's status bar
        /// panel.
        /// </summary>
        private string Footer => Get<XFooterPanel>(mainForm, "m_Statusbar").Controls[0].Text;

        /// <summary>
        /// Acts on the dialog of type T as soon as it is open.
        /// </summary>
        private static void WhenOpen<T>(Action<T> act) where T : Form
        {
            // ShowDialog blocks the test thread in a modal message loop; a WinForms timer still
            // ticks inside that loop, so the dialog is found and handled from there.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks before the dialog opens find nothing and simply wait for the next tick.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                // The timer is disposed before act runs, so the action runs only once even if the
                // dialog stays open.
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        #region Device pages

        [Fact]
        public void HeaderShowsPlaceholdersThenTheDeviceTheFirstEntryConnects()
        {
            // Shown without entering, so OnIdle fills the header with its placeholder texts while
            // no device exists.
            var page = Show<PageDeviceXXX>(false);
            Call(page, "OnIdle");
            Assert.Equal("<device>", Get<XTextEditBox>(page, "XTextBoxName").Text);
            Assert.Equal("<serial no>", Get<XTextEditBox>(page, "XTextBoxSerialNo").Text);

            // Entering the page creates and connects the device on ADX0, and the next OnIdle
            // copies its identity into the header boxes.
            Call(page, "OnEnterPage", true);
            Call(page, "OnIdle");
            Assert.True(Device.IsConnected);
            Assert.Equal(new[] { "ADX-SIM", "ADX0 0.0.0.0", "100001", "M-01", "1.0.0", "A" },
                new[] { "XTextBoxName", "XTextBoxPort", "XTextBoxSerialNo", "XTextBoxModuleNo", "XTextBoxSoftware", "XTextBoxHardware" }.Select(n => Get<XTextEditBox>(page, n).Text));
            // The build info box shows the version of the assembly that holds AdxInstrument.
            Assert.Equal(typeof(AdxInstrument).Assembly.GetName().Version.ToString(), Get<XTextEditBox>(page, "XTextBoxBuildInfo").Text);
        }

        [Fact]
        public void LeavingThePageClosingTheProgramAndTheLibraryEndDisconnect()
        {
            var page = Show<PageDeviceXXX>();
            // Each of the three exits, leaving the page, application close and library shutdown,
            // must disconnect the device again; it is reconnected between them.
            Call(page, "OnLeavePage");
            Assert.False(Device.IsConnected);

            Device.Connect();
            Call(page, "DoApplicationClose");
            Assert.False(Device.IsConnected);

            Device.Connect();
            Norletec.Instruments.Forms.Library.DeInitialize();
            Assert.False(Device.IsConnected);
        }

        [Fact]
        public void ConnectTakesPortBaudAddressAndRtsFromTheDialogAndReportsInTheFooter()
        {
            var page = Show<PageDeviceXXX>();
            string[] ports = null;
            // Registered before ActionConnect, because that call does not return until the dialog
            // is closed.
            WhenOpen<DeviceConnectDialog>(dialog =>
            {
                ComboBox combo = Get<ComboBox>(dialog, "comboPort");
                ports = combo.Items.Cast<string>().ToArray();
                combo.SelectedItem = "ADX0";
                dialog.DeviceBaudrate = 115200;
                dialog.DeviceRtsState = true;
                Get<Button>(dialog, "buttonOk").PerformClick();
            });
            page.ActionConnect();

            // Only the first two port names are checked, so the order of the attached ports is
            // part of the rule.
            Assert.Equal(new[] { "ADX0", "ADX1" }, ports.Take(2));
            Assert.Equal(("ADX0", 115200U, true, true), (Device.PortName, Device.PortBaudrate, Device.RtsState, Device.IsConnected));
            Assert.Equal("Device connected.", Footer);
            // A successful connect also stores port, baud rate and RTS in the page's Last fields;
            // the config test below saves and loads them.
            Assert.Equal(("ADX0", 115200U, true), (Get<string>(page, "LastPortName"), Get<uint>(page, "LastBaudrate"), Get<bool>(page, "LastRtsState")));
        }

        [Fact]
        public void ConnectDialogRefusesAnInvalidAddressAndACancelKeepsTheDeviceDisconnected()
        {
            var page = Show<PageDeviceXXX>();
            AdxDevice before = Device;
            string error = null;
            WhenOpen<DeviceConnectDialog>(dialog =>
            {
                // "1.2.3" has three parts, not four, so OK stays in the dialog and shows the error
                // label instead of closing.
                Get<TextBox>(dialog, "textAddress").Text = "1.2.3";
                Get<Button>(dialog, "buttonOk").PerformClick();
                error = Get<XLabel>(dialog, "labelError").Text;
                // Cancel closes the dialog; the test then checks that ActionConnect left the same
                // device object in place and disconnected.
                dialog.DialogResult = DialogResult.Cancel;
            });
            page.ActionConnect();
            Assert.Equal("Invalid address, expected a.b.c.d.", error);
            Assert.Same(before, Device);
            Assert.False(Device.IsConnected);
        }

        [Fact]
        public void ConnectionSettingsAreKeptInTheConfig()
        {
            string file = Path.GetTempFileName();
            // The temporary file is deleted at once so XmlConfig starts from no file and Save
            // creates it.
            File.Delete(file);
            var config = new XmlConfig(file);
            var page = Show<PageConsole>(false);
            // The four Last fields are set directly through reflection instead of through a
            // connect.
            typeof(PageDeviceBase).GetField("LastPortName", All).SetValue(page, "ADX1");
            typeof(PageDeviceBase).GetField("LastBaudrate", All).SetValue(page, 115200U);
            typeof(PageDeviceBase).GetField("LastRtsState", All).SetValue(page, true);
            AdxAddress.TryParse("10.0.0.7", out AdxAddress address);
            typeof(PageDeviceBase).GetField("LastAddress", All).SetValue(page, address);
            // With true OnConfig writes the page settings into the config; the second page calls
            // it with false to read them back.
            Call(page, "OnConfig", config, true, page.ConfigXPath);
            config.Save();

            var other = new PageConsole();
            Call(other, "OnConfig", new XmlConfig(file), false, other.ConfigXPath);
            File.Delete(file);
            Assert.Equal(("ADX1", 115200U, true, "10.0.0.7"),
                (Get<string>(other, "LastPortName"), Get<uint>(other, "LastBaudrate"), Get<bool>(other, "LastRtsState"), Get<AdxAddress>(other, "LastAddress").IpString));
        }

        [Fact]
        public void DeviceDetailsShowTheConnectedDevice()
        {
            var page = Show<PageDeviceXXX>();
            // The details dialog is checked with the device disconnected and still shows the
            // values read earlier.
            Device.Disconnect();
            string[] texts = null;
            WhenOpen<DeviceDetailsDialog>(dialog =>
            {
                texts = dialog.Controls[0].Controls.OfType<XTextEditBox>().Select(t => t.Text).ToArray();
                dialog.Close();
            });
            Click(page, "XLabelHeaderDetails_Click");
            Assert.Equal(new[] { "ADX-SIM", "100001", "M-01", "1.0.0", "A" }, texts.Take(5));
            // The entry at index 5 is not compared.
            Assert.Equal(new[] { "ADX0", "1000000", "0.0.0.0" }, texts.Skip(6));
        }

        [Fact]
        public void MenuItemsRunTheBootProgramAndTheTemplatePagesEmptyHandler()
        {
            var page = Show<PageDeviceXXX>();
            Assert.Equal("XXX", page.PageTitleText);
            var items = new Collection<MenuPanelItem>();
            Call(page, "OnMenuInitialize", items);
            // The page adds two menu items; the second comes from the template page.
            Assert.Equal(new[] { "Switch (un)bond compensation", "Xxx" }, items.Select(i => i.Text));
            MethodInfo click = typeof(MenuPanelItem).GetMethod("OnClick", All);

            Device.Disconnect();
            // The first item runs the boot program; the second has an empty handler and leaves the
            // footer as it was.
            click.Invoke(items[0], null);
            Assert.Equal("Device boot program completed.", Footer);
            click.Invoke(items[1], null);
            Assert.Equal("Device boot program completed.", Footer);

            Device.Disconnect();
            // With no device at all the boot program reports failure in the footer.
            Device = null;
            click.Invoke(items[0], null);
            Assert.Equal("Device boot program failed.", Footer);
        }

        #endregion

        #region Console

        [Fact]
        public void ConsoleSendsByButtonAndReturnAndShowsReplyDurationAndBytes()
        {
            var page = Show<PageConsole>();
            FlatComboxBox combo = Get<FlatComboxBox>(page, "comboCommand");
            ColoredTextBox console = Get<ColoredTextBox>(page, "rtbConsole");
            // Surrounding spaces are trimmed before sending, as the reply starting with
            // "sys.info=" shows.
            combo.Text = " sys.info ";
            Click(page, "buttonSend_Click");
            Assert.StartsWith("sys.info=ADX-SIM;100001;M-01;1.0.0;A;", console.Text);
            // Framed: STX, address "0.0.0.0", space, "sys.info", ETX.
            Assert.Matches(@"^Duration: \d+\.\d ms   Bytes: \d+ \(sent 18, received \d+\)$", Get<XLabel>(page, "labelDuration").Text);

            combo.Text = "task.active";
            var key = new KeyPressEventArgs('\r');
            // Return in the combo box sends the command and marks the key handled, so the box does
            // not process it further.
            Call(page, "tbCommand_KeyPress", combo, key);
            Assert.True(key.Handled);
            Assert.Equal("task.active=idle", console.Lines.Last(l => l.Length > 0));
            // The history lists the newest command first, and the combo text keeps the last
            // command sent.
            Assert.Equal(new[] { "task.active", "sys.info" }, (string[])combo.DataSource);
            Assert.Equal("task.active", combo.Text);
        }

        [Fact]
        public void ConsoleShowsTheErrorOfAnUnknownAndAnEmptyCommand()
        {
            var page = Show<PageConsole>();
            FlatComboxBox combo = Get<FlatComboxBox>(page, "comboCommand");
            ColoredTextBox console = Get<ColoredTextBox>(page, "rtbConsole");
            combo.Text = "sys.info";
            Click(page, "buttonSend_Click");
            combo.Text = "bogus";
            Click(page, "buttonSend_Click");
            Assert.EndsWith("Error: The device answered with an error: !bogus=unknown command", console.Lines.Last(l => l.Length > 0));
            // A failed command clears the duration label instead of showing a time.
            Assert.Equal(string.Empty, Get<XLabel>(page, "labelDuration").Text);
            combo.Text = "  ";
            Click(page, "buttonSend_Click");
            // A blank command is still sent, as an empty name, and the device rejects it; the
            // blank is not added to the history.
            Assert.EndsWith("!=unknown command", console.Lines.Last(l => l.Length > 0));
            Assert.Equal(new[] { "bogus", "sys.info" }, (string[])combo.DataSource);
            // After the error paths the transmit timeout is back at its default value.
            Assert.Equal(AdxPort.DefaultTransmitTimeout, Device.TransmitTimeout);
        }

        [Fact]
        public void ConsoleReadsTasksRunsOneByDoubleClickAndShowsTheActiveTask()
        {
            var page = Show<PageConsole>();
            XListControl tasks = Get<XListControl>(page, "taskselection");
            ColoredTextBox console = Get<ColoredTextBox>(page, "rtbConsole");
            Click(page, "linkGetTasks_Click");
            Assert.Equal(new[] { "idle", "measure", "calibrate", "service" }, (IEnumerable<string>)tasks.DataSource);
            tasks.SelectedItem = "measure";
            // Running a task and reading the active one each write one console line.
            Click(page, "LinkRunTask_Click");
            Click(page, "linkActiveTask_Click");
            Assert.Equal(new[] { "Task set active: 'measure'", "Active task: 'measure'" }, console.Lines.Where(l => l.Length > 0));
            Click(page, "linkClear_Click");
            Assert.Equal(string.Empty, console.Text);
        }

        [Fact]
        public void ConsoleListsTheDeviceCommandsSendsADefaultCommandAndReadsTheMeasurement()
        {
            var page = Show<PageConsole>();
            ColoredTextBox console = Get<ColoredTextBox>(page, "rtbConsole");
            Click(page, "linkDeviceCommand_Click");
            // Each device command is listed with its index padded to three characters.
            Assert.Equal("  0: sys.cmd", console.Lines[0]);
            Assert.Contains("  1: sys.info", console.Lines);

            Click(page, "linkClear_Click");
            // The menu handler sends the item's text as the command and also puts it into the
            // combo box.
            Call(page, "commandMenu_Click", new ToolStripMenuItem(AdxDevice.DefaultCommands[2]), EventArgs.Empty);
            Assert.Equal("task.active=idle", console.Lines[0]);
            Assert.Equal("task.active", Get<FlatComboxBox>(page, "comboCommand").Text);

            var items = new Collection<MenuPanelItem>();
            Call(page, "OnMenuInitialize", items);
            Assert.Equal("Read measurement", items[1].Text);
            Click(page, "linkClear_Click");
            // The second menu item reads the measurement and prints one line per module.
            typeof(MenuPanelItem).GetMethod("OnClick", All).Invoke(items[1], null);
            Assert.Equal(new[] { "power: voltage=24 V, current=0.35 A", "sensor: temperature=21.5 C, pressure=1013.2 hPa", "pump: speed=1200 rpm" },
                console.Lines.Take(3));
        }

        [Fact]
        public void CommandHistoryIsUniqueNewestFirstWithoutEmptiesAndCapped()
        {
            var history = new UniqueNoEmptyStringCollection(3);
            // Trace: a → [a]; b → [b, a]; "" and null are skipped; c → [c, b, a]; a again moves to
            // the front → [a, c, b].
            foreach (string s in new[] { "a", "b", "", null, "c", "a" }) history.InsertAtFirst(s);
            Assert.Equal(new[] { "a", "c", "b" }, history.ToArray());
            // Inserting a fourth entry at capacity 3 drops the oldest: [d, a, c, b] becomes [d, a,
            // c].
            history.InsertAtFirst("d");
            Assert.Equal(new[] { "d", "a", "c" }, history.ToArray());
            // Add puts an entry last and removes its earlier copy, giving [d, c, a].
            history.Add("a");
            Assert.Equal(new[] { "d", "c", "a" }, history.ToArray());
            Assert.Equal("d", history.FirstItem);
            // An empty history has a null FirstItem.
            Assert.Null(new UniqueNoEmptyStringCollection(200).FirstItem);
        }

        [Fact]
        public void CommandHistoryIsKeptInTheConfigAndOffersTheNewestOnEntry()
        {
            string file = Path.GetTempFileName();
            File.Delete(file);
            var page = Show<PageConsole>();
            FlatComboxBox combo = Get<FlatComboxBox>(page, "comboCommand");
            // Sending sys.info twice leaves it once in the history, at the front.
            foreach (string command in new[] { "sys.info", "task.active", "sys.info" })
            {
                combo.Text = command;
                Click(page, "buttonSend_Click");
            }
            var config = new XmlConfig(file);
            Call(page, "OnConfig", config, true, page.ConfigXPath);
            config.Save();

            // The first page is removed so only the second page sits in the host window.
            host.Controls.Clear();
            var other = Show<PageConsole>(false);
            Call(other, "OnConfig", new XmlConfig(file), false, other.ConfigXPath);
            File.Delete(file);
            // Entering the page without a page switch fills the combo box with the loaded history
            // and offers the newest entry.
            Call(other, "OnEnterPage", false);
            Assert.Equal(new[] { "sys.info", "task.active" }, (string[])Get<FlatComboxBox>(other, "comboCommand").DataSource);
            Assert.Equal("sys.info", Get<FlatComboxBox>(other, "comboCommand").Text);
            // The history read back still has a capacity of 200.
            Assert.Equal(200, Get<UniqueNoEmptyStringCollection>(other, "commandHistory").MaxCount);
        }

        #endregion

        #region Storage

        /// <summary>
        /// Store names as the device lists them; the storage tests expect this order.
        /// </summary>
        private static readonly string[] StoreNames = { "DeviceCounter", "DeviceError", "DeviceManConfig", "DeviceReport", "DeviceValues", "MeasValues" };

        private static void Select(PageDeviceStorage page, string name)
        {
            Get<XListBox>(page, "xListBoxSelection").SelectedItem = name;
        }

        [Fact]
        public void StorageReadsTheStoreListAndAllStoresSelectingTheFirst()
        {
            var page = Show<PageDeviceStorage>();
            XListBox list = Get<XListBox>(page, "xListBoxSelection");
            // Reading the device fills the list with the store names and sets the footer text
            // checked below.
            Call(page, "bReadDevice_Click", null, null);
            Assert.Equal(StoreNames, (IEnumerable<string>)list.DataSource);
            Assert.Equal("iqs", Footer);

            Select(page, "DeviceValues");
            // Read-all reads every store and then selects the first store, whatever was selected
            // before.
            Call(page, "bReadAllStores_Click", null, null);
            Assert.Equal("iqr", Footer);
            Assert.All(Device.Stores.Items, s => Assert.True(s.HasReaded));
            Assert.Equal("DeviceCounter", list.SelectedItem);
            Assert.Equal("hours=0", Get<XContentTextbox>(page, "xContentTextBox").XContent);
        }

        [Fact]
        public void StorageReadAllStopsWithTheErrorWhenTheStoreListCannotBeRead()
        {
            var instrument = new AdxInstrument();
            FTD2XX.Attach("ADX0", instrument);
            var page = Show<PageDeviceStorage>();
            Call(page, "bReadAllStores_Click", null, null);
            // The instrument's private command table is changed after the first read-all, so only
            // the second read-all meets the failing store.name handler.
            Get<Dictionary<string, Func<string[], string, string>>>(instrument, "commands")["store.name"] = (a, v) => throw new ArgumentException("busy");
            Call(page, "bReadAllStores_Click", null, null);
            // The device error, with the index of the store being named, reaches the footer
            // unchanged.
            Assert.Equal("The device answered with an error: !store.name[0]=busy", Footer);
        }

        [Fact]
        public void StorageShowsTheSelectedStoreInTheEditorStyleOfItsType()
        {
            var page = Show<PageDeviceStorage>();
            XContentTextbox editor = Get<XContentTextbox>(page, "xContentTextBox");
            Call(page, "bReadAllStores_Click", null, null);
            var styles = new List<XContentTextbox.ContentStyle>();
            foreach (string name in new[] { "DeviceManConfig", "DeviceValues", "DeviceCounter" })
            {
                Select(page, name);
                styles.Add(editor.XContentStyle);
            }
            // The editor style follows the store's type: XML, JSON and plain text for the three
            // stores shown.
            Assert.Equal(new[] { XContentTextbox.ContentStyle.Xml, XContentTextbox.ContentStyle.Json, XContentTextbox.ContentStyle.Text }, styles.ToArray());

            Select(page, "DeviceManConfig");
            Click(page, "labelContentWellFormat_LinkClicked");
            // Line breaks are normalised to CR LF on both sides: first every CR LF becomes LF,
            // then every LF becomes CR LF, so the comparison ignores the editor's line ending.
            Assert.Equal("<config>\r\n  <sensor range=\"100\" />\r\n  <pump speed=\"1200\" />\r\n</config>", editor.XContent.Replace("\r\n", "\n").Replace("\n", "\r\n"));
        }

        [Fact]
        public void StorageWritesAndReadsBackAndDefaultRestoresTheStore()
        {
            var page = Show<PageDeviceStorage>();
            XContentTextbox editor = Get<XContentTextbox>(page, "xContentTextBox");
            Call(page, "bReadAllStores_Click", null, null);
            Select(page, "DeviceValues");
            editor.XContent = "{\"offset\": 2.5}";
            Click(page, "bWriteSelected_Click");
            Assert.Equal("iqu", Footer);

            // A second device object reads the store from the instrument, so the check sees what
            // was written and not the page's copy.
            var other = new AdxDevice(null, "ADX0", AdxDevice.DefaultBaudrate);
            Device.Disconnect();
            other.Connect();
            other.Stores.FromDevice();
            other.Stores["DeviceValues"].Read();
            other.Disconnect();
            Assert.Equal("{\"offset\": 2.5}", other.Stores["DeviceValues"].ContentCurrent);
            // After a successful write the page's device takes the written text as its original
            // content.
            Assert.Equal("{\"offset\": 2.5}", Device.Stores["DeviceValues"].ContentOriginal);

            Call(page, "bDefaultSelected_Click", null, null);
            Assert.Equal("iqt", Footer);
            // Restoring the default rewrites the store and puts its default content in the editor.
            Assert.Equal("{\"offset\": 0.0, \"gain\": 1.0}", editor.XContent);
            Assert.Equal(AdxPort.DefaultTransmitTimeout, Device.TransmitTimeout);
        }

        [Fact]
        public void StorageWriteOfAStoreOverItsSizeShowsTheDevicesError()
        {
            var page = Show<PageDeviceStorage>();
            Call(page, "bReadAllStores_Click", null, null);
            Select(page, "DeviceReport");
            // 2049 characters is one more than the 2048 the edit test below still shows in black,
            // so the device refuses the write.
            Get<XContentTextbox>(page, "xContentTextBox").XContent = new string('x', 2049);
            Click(page, "bWriteSelected_Click");
            Assert.Equal("The device answered with an error: !store.save[DeviceReport]=content exceeds the store size", Footer);
        }

        [Fact]
        public void StorageEditShowsSizesOverSizeInRedChangedAndInvalidMarksAndButtonStates()
        {
            var page = Show<PageDeviceStorage>();
            XContentTextbox editor = Get<XContentTextbox>(page, "xContentTextBox");
            XTextEditBox actual = Get<XTextEditBox>(page, "xTextBoxActualByteSize");
            Call(page, "OnIdle");
            // Before anything is read no store is selected, so reading the selected store is
            // disabled.
            Assert.False(Get<XButton>(page, "bReadSelected").Enabled);

            Call(page, "bReadAllStores_Click", null, null);
            Call(page, "OnIdle");
            // The first store has access "r", so after read-all it can be read but not written,
            // and the actual size box stays hidden.
            Assert.Equal(("DeviceCounter", "txt", "r", true, false, false), (Get<XTextEditBox>(page, "xTextBoxName").Text, Get<XTextEditBox>(page, "xTextBoxType").Text,
                Get<XTextEditBox>(page, "xTextBoxAccess").Text, Get<XButton>(page, "bReadSelected").Enabled, Get<XButton>(page, "bWriteSelected").Enabled, actual.Visible));

            Select(page, "DeviceReport");
            var colors = new List<Color>();
            foreach (int size in new[] { 2047, 2048, 2049 })
            {
                editor.XContent = new string('x', size);
                // The content-changed handler is called by hand, since setting XContent in code is
                // not relied on to raise it here.
                Call(page, "xContentTextBox_XContentChanged", editor, EventArgs.Empty);
                Call(page, "OnIdle");
                colors.Add(actual.ForeColor);
            }
            // 2047 and 2048 show in black and 2049 in red, so the size limit itself is still
            // allowed.
            Assert.Equal(new[] { Color.Black, Color.Black, Color.Red }, colors);
            Assert.True(Device.Stores["DeviceReport"].HasContentChanged);
            Assert.True(Get<XLabel>(page, "labelChangesOccurred").Visible);
            Assert.Equal(("iqx", "iqy", true, true), (actual.Text, Get<XTextEditBox>(page, "xTextBoxDeviceByteSize").Text, actual.Visible, Get<XButton>(page, "bWriteSelected").Enabled));

            editor.XContent = "{\"interval\": 30}";
            // OnIdle alone, with no change handler call, is enough for the page to hide the
            // changes mark here.
            Call(page, "OnIdle");
            Assert.False(Get<XLabel>(page, "labelChangesOccurred").Visible);
        }

        [Fact]
        public void StorageHardCopiesOneStoreAndAllStoresIntoTheUserDataFolder()
        {
            var page = Show<PageDeviceStorage>();
            Call(page, "bReadAllStores_Click", null, null);
            Select(page, "DeviceValues");
            // Files that were already there are recorded first, so older hard copies are left out
            // of the comparison.
            string[] before = Directory.GetFiles(ThisProgram.UserDataFolder, "*s__");
            Click(page, "labelHardcopy_LinkClicked");
            Click(page, "labelHardcopyStores_LinkClicked");
            // Ordered by path length, which puts the all-stores copy first and the single-store
            // copy second, as the assertions below expect.
            string[] files = Directory.GetFiles(ThisProgram.UserDataFolder, "*s__").Except(before).OrderBy(f => f.Length).ToArray();
            string[] texts = files.Select(File.ReadAllText).ToArray();
            // The new files are removed before the assertions, so a failing test does not leave
            // them behind.
            foreach (string file in files) File.Delete(file);

            Assert.Equal(2, files.Length);
            Assert.StartsWith("ADX-SIM-100001-", Path.GetFileName(files[0]));
            Assert.Equal("<store name=\"DeviceValues\" type=\"dxt\">{\"offset\": 0.0, \"gain\": 1.0}</store>", texts[1]);
            // Splitting on "<store " gives one more part than matches, so 6 means all six stores
            // are in the copy.
            Assert.Equal(6, texts[0].Split(new[] { "<store " }, StringSplitOptions.None).Length - 1);
        }

        #endregion

        #region Unit tests

        private static string[] Listed(PageDeviceUnitTest page) =>
            ((IEnumerable<AdxDeviceUnitTest>)Get<XListBox>(page, "unitTestListBox").DataSource).Select(t => t.Fullname).ToArray();

        [Fact]
        public void UnitTestsLoadAllFilterByGroupAndName()
        {
            var page = Show<PageDeviceUnitTest>(false);
            // The unit test page works on a fresh device on port "Auto" instead of the connected
            // one.
            Device = new AdxDevice(null, "Auto", AdxDevice.DefaultBaudrate);
            Click(page, "selectNoneXLinkLabelClick");
            Assert.Equal(new[] { "stores.defaults", "modules.errors", "tasks.idle", "log.records", "modules.state" }, Listed(page));

            // The private group name is set directly, and showmethods rebuilds the list for that
            // group.
            typeof(PageDeviceUnitTest).GetField("groupname", All).SetValue(page, "modules");
            Call(page, "showmethods");
            Assert.Equal(new[] { "modules.errors", "modules.state" }, Listed(page));
            Assert.Equal("modules", Get<XLinkLabel>(page, "selectAllXLinkLabel").Text);

            // Setting the find text filters the list; "STA" matches modules.state, so the filter
            // ignores case.
            Get<XTextEditBox>(page, "findTextEditBox").Text = "STA";
            Assert.Equal(new[] { "modules.state" }, Listed(page));
            // Find-next brings back the full group list.
            Click(page, "findNextActionIconClick");
            Assert.Equal(new[] { "modules.errors", "modules.state" }, Listed(page));
        }

        [Fact]
        public void UnitTestsRunAllShownLogEachResultThenASummaryAndReportSuccess()
        {
            var page = Show<PageDeviceUnitTest>(false);
            Device = new AdxDevice(null, "Auto", AdxDevice.DefaultBaudrate);
            Click(page, "selectNoneXLinkLabelClick");
            Get<XTextEditBox>(page, "findTextEditBox").Text = "state";
            Click(page, "runAllButtonClick");
            string[] log = Get<ColoredTextBox>(page, "logTextBox").Lines;
            // Each test's entry is followed by two blank lines and a rule of 80 dashes, then the
            // summary repeats the result line.
            Assert.Equal(new[]
            {
                "[PASSED]   Test 1: modules.state", "    Source: module.c, line 48", "    Name: Modules on",
                "    Description: Every module is switched on.", "    Trace: [I] no fault found", "", "", new string('-', 80),
                "[PASSED]   Test 1: modules.state",
            }, log.Take(9));
            // The run time is formatted with three decimal places of seconds, so only the pattern
            // is checked.
            Assert.Matches(@"^    Execution time: 00:00:00\.\d{3}$", log[9]);
            Assert.Equal(new[] { "", new string('-', 80), "Test Log", new string('-', 80) }, log.Skip(10).Take(4));
            Assert.Equal("All tests succeeded.", Footer);
        }

        [Fact]
        public void UnitTestsRunTheSelectedOrADoubleClickedOneAndReportAFailure()
        {
            var page = Show<PageDeviceUnitTest>(false);
            Device = new AdxDevice(null, "Auto", AdxDevice.DefaultBaudrate);
            Click(page, "selectNoneXLinkLabelClick");
            XListBox list = Get<XListBox>(page, "unitTestListBox");
            list.ClearSelected();
            // With nothing selected, stop-first only reports it in the footer.
            Click(page, "stopFirstButtonClick");
            Assert.Equal("No test selected.", Footer);

            list.SetSelected(1, true);
            list.SetSelected(3, true);
            Click(page, "stopFirstButtonClick");
            ColoredTextBox log = Get<ColoredTextBox>(page, "logTextBox");
            // Each result line appears twice, in the entry and in the summary, so Distinct leaves
            // one line per test.
            Assert.Equal(new[] { "[PASSED]   Test 2: modules.errors", "[PASSED]   Test 4: log.records" }, log.Lines.Where(l => l.StartsWith("[PASSED]")).Distinct());

            Device.Stores.FromDevice();
            // Writing "{}" to DeviceValues changes a store away from its default, so
            // stores.defaults fails and names that store in its trace.
            Device.Stores["DeviceValues"].ContentCurrent = "{}";
            Device.Stores["DeviceValues"].Write();
            Get<ColoredTextBox>(page, "logTextBox").Clear();
            list.ClearSelected();
            list.SelectedIndex = 0;
            Click(page, "unitTestListBoxDoubleClick");
            Assert.Equal("Tests failed.", Footer);
            Assert.Equal(2, log.Lines.Count(l => l == "[FAILED]   Test 0: stores.defaults"));
            Assert.Contains("    Trace: [E] changed: DeviceValues", log.Lines);
            // The three characters "[E]" are selected so that their colour can be read; an error
            // trace is shown in red.
            log.Select(log.Text.IndexOf("[E] changed"), 3);
            Assert.Equal(Color.Red, log.SelectionColor);
        }

        #endregion
    }
}
