/*
 * Shows a device's unit tests in a filterable list, runs a chosen set of them and writes the
 * results to a colored log. The test list depends on the shared groupname field and the search
 * text. A group picked from the popup menu, or a reset to all groups, sets groupname, and
 * showmethods then sorts, filters and binds that list. Each run path (all listed, selected, or
 * double-clicked) builds a list of tests and hands it to execute(IList). That method connects the
 * device if needed, runs the tests in order, logs each result and then writes a summary.
 */
using Norletec.Data;
using Norletec.Diagnostics;
using Norletec.Framework;
using Norletec.Framework.Bases;
using Norletec.Framework.Controls;
using Norletec.Framework.Controls.ListView;
using Norletec.Framework.Extensions;
using Norletec.Framework.Forms;
using Norletec.Framework.Runtime;
using Norletec.Xml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Norletec.Instruments.Forms.Pages
{
    public class PageDeviceUnitTest : PageDeviceBase
    {
        /// <summary>
        /// Sentinel group name that means "no group filter"; showmethods compares groupname to it
        /// by equality, and OnShowGroups puts it first in the group menu.
        /// </summary>
        private const string ALL = "All Groups";

        private TableLayoutPanel leftTableLayoutPanel;
        private TableLayoutPanel leftButtonTableLayoutPanel;
        private Button runAllButton;
        private Button stopFirstButton;
        private Norletec.Framework.Controls.XGroupBox leftXGroupBox;
        private TableLayoutPanel leftTextTableLayoutPanel;
        private Norletec.Framework.Controls.XFramePanel leftXFramePanel;
        private Norletec.Framework.Controls.ColoredTextBox logTextBox;
        private Norletec.Framework.Controls.XLinkLabel resultXLinkLabel;
        private SplitContainer mainSplitContainer;
        private Norletec.Framework.Controls.XGroupBox rightXGroupBox;
        private TableLayoutPanel rightTableLayoutPanel;
        private Norletec.Framework.Controls.XLinkLabel selectAllXLinkLabel;
        private Norletec.Framework.Controls.XLinkLabel selectNoneXLinkLabel;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel rightOuterTableLayoutPanel;
        private Norletec.Framework.Controls.XFramePanel listXFramePanel;
        private Norletec.Framework.Controls.XListBox unitTestListBox;
        private Norletec.Framework.Controls.XActionIcon findNextActionIcon;
        private Norletec.Framework.Controls.XTextEditBox findTextEditBox;
        private Norletec.Framework.Controls.XLabel xLabel1;

        /// <summary>
        /// Rebuilds the list box contents from the current group and search text, then shows the
        /// group name on the group link. Errors go to the trace rather than the log.
        /// </summary>
        private void showmethods()
        {
            try
            {
                List<AdxDeviceUnitTest> displayitems = new List<AdxDeviceUnitTest>();

                // groupname starts as "All Groups", so until a group is picked all tests are
                // listed.
                if (groupname == PageDeviceUnitTest.ALL)
                    displayitems.AddRange(PageDeviceBase.ActiveDevice.UnitTests.Items);
                else
                    displayitems.AddRange(PageDeviceBase.ActiveDevice.UnitTests.FindbyGroup(groupname));

                // Sorts a copy by Method in ascending order, so both the filtered and unfiltered
                // bindings come out in name order.
                List<AdxDeviceUnitTest> items = new List<AdxDeviceUnitTest>(from x in displayitems orderby x.Method select x);

                string findtext = findTextEditBox.Text;

                if (string.IsNullOrWhiteSpace(findtext))
                {
                    // The DataSource is always a List<AdxDeviceUnitTest>. runAll casts it back
                    // to that type, so binding any other collection here would make that cast
                    // fail.
                    unitTestListBox.DataSource = items;
                }
                else
                {
                    List<AdxDeviceUnitTest> filteritems = new List<AdxDeviceUnitTest>();

                    foreach (AdxDeviceUnitTest item in items)
                    {
                        // The match is a case-insensitive substring test, so the search text "adc"
                        // keeps a method named "TestAdcRange". IndexOf returns -1 only when there
                        // is no match.
                        if (item.Method.IndexOf(findtext, StringComparison.OrdinalIgnoreCase) != -1)
                            filteritems.Add(item);
                    }

                    unitTestListBox.DataSource = filteritems;
                }

                unitTestListBox.Refresh();

                // The group link doubles as the current-group display, and clicking it reopens the
                // group menu.
                selectAllXLinkLabel.Text = groupname;
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        /// <summary>
        /// Runs the given tests one after another, logging each one's outcome, source, name,
        /// description and trace lines. It then sets the footer status and logs a per-test status
        /// and execution-time summary.
        /// </summary>
        private void execute(IList<AdxDeviceUnitTest> tests)
        {
            // With no tests, only a warning is shown, and no connection is made.
            if (tests.Count == 0)
            {
                FooterStatusWarning(FX.PageDeviceUnitTest_FooterMessage_TestNotSelected);
                return;
            }

            if (!PageDeviceBase.ActiveDevice.IsConnected)
                PageDeviceBase.ActiveDevice.Connect();

            foreach (AdxDeviceUnitTest item in tests)
            {
                FooterStatusInfo(string.Format(FX.PageDeviceUnitTest_FooterMessage_TestExecute, item.Index, item.Fullname));

                try
                {
                    // An exception from one test is logged here and the loop moves on, so the
                    // remaining tests still run.
                    item.Execute(20);
                }
                catch (Exception exc)
                {
                    string message = string.Format(FX.PageDeviceUnitTest_TestBegin, item.Index, item.Fullname);

                    message += System.Environment.NewLine;

                    message += FX.DeviceUnitTest_Error + exc.Message;

                    logTextBox.AppendMessage(message + System.Environment.NewLine);
                }

                // The status is read after the attempt, so a test that threw still gets a result
                // line.
                string head = item.HasError ? FX.DeviceUnitTest_TestError : FX.DeviceUnitTest_TestComplete;

                string resultLine = head + string.Format(FX.PageDeviceUnitTest_TestBegin, item.Index, item.Fullname);

                logTextBox.AppendMessage(resultLine + System.Environment.NewLine);

                if (!string.IsNullOrEmpty(item.MethodSource))
                {
                    string sourceLine = FX.DeviceUnitTest_Source + item.MethodSource;

                    // The line number is added only when MethodLine differs from the localized
                    // "none" text.
                    if (FX.CommonString_None != item.MethodLine)
                        sourceLine += FX.DeviceUnitTest_Line + item.MethodLine;

                    logTextBox.AppendMessage(sourceLine + System.Environment.NewLine);
                }

                if (!string.IsNullOrEmpty(item.TrivialName))
                {
                    string nameLine = FX.DeviceUnitTest_Name + item.TrivialName;

                    logTextBox.AppendMessage(nameLine + System.Environment.NewLine);
                }

                if (!string.IsNullOrEmpty(item.TrivialDesc))
                {
                    string descLine = FX.DeviceUnitTest_Desc + item.TrivialDesc;

                    logTextBox.AppendMessage(descLine + System.Environment.NewLine);
                }

                foreach (var trace in item.Trace)
                {
                    string traceLine = FX.DeviceUnitTest_Trace + trace.ColorPrefix + trace.Message;

                    logTextBox.AppendMessage(traceLine + System.Environment.NewLine);
                }

                logTextBox.AppendMessage(System.Environment.NewLine);
            }

            // Success needs every test to report IsComplete. An empty list can't reach this point
            // because of the early return.
            bool isall = true;

            foreach (AdxDeviceUnitTest item in tests)
                isall = isall && item.IsComplete;

            if (isall)
                FooterStatusSuccess(FX.PageDeviceUnitTest_FooterMessage_TestSucceed);
            else
                FooterStatusError(FX.PageDeviceUnitTest_FooterMessage_TestFailed);

            logTextBox.AppendNewLine();
            logTextBox.AppendSeparatorLine();

            // The summary status uses the last match: HasError overrides IsComplete, which
            // overrides the default "total" heading.
            foreach (AdxDeviceUnitTest item in tests)
            {
                string head = FX.DeviceUnitTest_TestTotal;

                if (item.IsComplete)
                    head = FX.DeviceUnitTest_TestComplete;

                if (item.HasError)
                    head = FX.DeviceUnitTest_TestError;

                string time = item.TotalExecuteTime.FormatAsIsoTimeFull();

                string message = head + string.Format(FX.PageDeviceUnitTest_TestBegin, item.Index, item.Fullname);

                logTextBox.AppendMessage(message + System.Environment.NewLine);

                logTextBox.AppendMessage(FX.DeviceUnitTest_ExecutionTime + time + System.Environment.NewLine);
            }

            logTextBox.AppendNewLine();
            logTextBox.AppendSeparatorLine();
            logTextBox.AppendMessage(FX.PageDeviceUnitTest_LogTextBoxTitle);
            logTextBox.AppendMessage(System.Environment.NewLine);
            logTextBox.AppendSeparatorLine();

            // Flashes the main window to signal the end of a run, which can take a while. The
            // null-conditional call avoids a throw if no device is active.
            MainForm.FlashWindow();
            PageDeviceBase.ActiveDevice?.ResetTransmitTimeout();
        }

        #region Init And Dispose

        private IContainer components = null;

        /// <summary>
        /// Current group filter, shared by the menu item handlers, OnAll and showmethods.
        /// </summary>
        private string groupname = PageDeviceUnitTest.ALL;

        public PageDeviceUnitTest()
        {
            InitializeComponent();

            // The group link starts with the "All Groups" text, the group that groupname starts
            // with.
            selectAllXLinkLabel.Text = PageDeviceUnitTest.ALL;
        }

        /// <param name="firsttime">true 表示第一次执行 false 表示多次执行</param>
        protected override void OnEnterPage(bool firsttime)
        {
            // The device is connected on every entry to the page, but the group menu pops up only
            // on the first entry.
            base.OnEnterPage(firsttime);

            if (!PageDeviceBase.ActiveDevice.IsConnected)
                PageDeviceBase.ActiveDevice.Connect();

            if (firsttime)
                OnShowGroups();
        }

        #endregion

        #region Native Event

        private void selectAllXLinkLabelClick(object sender, EventArgs e)
        {
            OnShowGroups();
        }

        /// <summary>
        /// The second link reloads the tests from the device and returns to all groups.
        /// </summary>
        private void selectNoneXLinkLabelClick(object sender, EventArgs e)
        {
            OnAll();
        }

        private void clearXLinkLabelClick(object sender, EventArgs e)
        {
            try
            {
                logTextBox.Clear();
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        /// <summary>
        /// Runs the item under selection through the single-test overload, because the cast selects
        /// execute(AdxDeviceUnitTest).
        /// </summary>
        private void unitTestListBoxDoubleClick(object sender, EventArgs e)
        {
            try
            {
                AdxDeviceUnitTest item = (AdxDeviceUnitTest)unitTestListBox.SelectedItem;

                execute(item);
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        /// <summary>
        /// This button runs every selected item, because the list box allows extended
        /// multi-selection.
        /// </summary>
        private void stopFirstButtonClick(object sender, EventArgs e)
        {
            runSelected();
        }

        private void findTextEditBoxTextChanged(object sender, EventArgs e)
        {
            showmethods();
        }

        /// <summary>
        /// Clearing the search text raises TextChanged, which re-binds the list without a filter.
        /// </summary>
        private void findNextActionIconClick(object sender, EventArgs e)
        {
            findTextEditBox.Text = string.Empty;
        }

        private void runAllButtonClick(object sender, EventArgs e)
        {
            runAll();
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
        /// Lays out the log panel (run buttons, clear link, read-only log box) on the left side of
        /// a split container. The group links, search box and multi-select test list go on the
        /// right. All event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            leftTableLayoutPanel = new TableLayoutPanel();
            leftXGroupBox = new Norletec.Framework.Controls.XGroupBox();
            leftTextTableLayoutPanel = new TableLayoutPanel();
            leftButtonTableLayoutPanel = new TableLayoutPanel();
            runAllButton = new Button();
            stopFirstButton = new Button();
            resultXLinkLabel = new Norletec.Framework.Controls.XLinkLabel();
            leftXFramePanel = new Norletec.Framework.Controls.XFramePanel();
            logTextBox = new Norletec.Framework.Controls.ColoredTextBox();
            mainSplitContainer = new SplitContainer();
            rightOuterTableLayoutPanel = new TableLayoutPanel();
            rightXGroupBox = new Norletec.Framework.Controls.XGroupBox();
            rightTableLayoutPanel = new TableLayoutPanel();
            findNextActionIcon = new Norletec.Framework.Controls.XActionIcon();
            listXFramePanel = new Norletec.Framework.Controls.XFramePanel();
            unitTestListBox = new Norletec.Framework.Controls.XListBox();
            selectAllXLinkLabel = new Norletec.Framework.Controls.XLinkLabel();
            findTextEditBox = new Norletec.Framework.Controls.XTextEditBox();
            selectNoneXLinkLabel = new Norletec.Framework.Controls.XLinkLabel();
            xLabel1 = new Norletec.Framework.Controls.XLabel();
            mainTableLayoutPanel = new TableLayoutPanel();
            leftTableLayoutPanel.SuspendLayout();
            leftXGroupBox.SuspendLayout();
            leftTextTableLayoutPanel.SuspendLayout();
            leftButtonTableLayoutPanel.SuspendLayout();
            leftXFramePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mainSplitContainer)).BeginInit();
            mainSplitContainer.Panel1.SuspendLayout();
            mainSplitContainer.Panel2.SuspendLayout();
            mainSplitContainer.SuspendLayout();
            rightOuterTableLayoutPanel.SuspendLayout();
            rightXGroupBox.SuspendLayout();
            rightTableLayoutPanel.SuspendLayout();
            listXFramePanel.SuspendLayout();
            mainTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // leftTableLayoutPanel
            // 
            leftTableLayoutPanel.AutoSize = true;
            leftTableLayoutPanel.ColumnCount = 1;
            leftTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            leftTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            leftTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            leftTableLayoutPanel.Controls.Add(leftXGroupBox, 0, 0);
            leftTableLayoutPanel.Dock = DockStyle.Fill;
            leftTableLayoutPanel.Location = new Point(0, 0);
            leftTableLayoutPanel.Name = "leftTableLayoutPanel";
            leftTableLayoutPanel.RowCount = 1;
            leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            leftTableLayoutPanel.Size = new Size(500, 516);
            leftTableLayoutPanel.TabIndex = 6;
            // 
            // leftXGroupBox
            // 
            leftXGroupBox.Controls.Add(leftTextTableLayoutPanel);
            leftXGroupBox.Dock = DockStyle.Fill;
            leftXGroupBox.Location = new Point(3, 3);
            leftXGroupBox.Name = "leftXGroupBox";
            leftXGroupBox.Size = new Size(494, 510);
            leftXGroupBox.TabIndex = 4;
            leftXGroupBox.TabStop = false;
            leftXGroupBox.XTitle = FX.PageDeviceUnitTest_LogTextBoxTitle;
            // 
            // leftTextTableLayoutPanel
            // 
            leftTextTableLayoutPanel.ColumnCount = 1;
            leftTextTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            leftTextTableLayoutPanel.Controls.Add(leftButtonTableLayoutPanel, 0, 0);
            leftTextTableLayoutPanel.Controls.Add(leftXFramePanel, 0, 1);
            leftTextTableLayoutPanel.Dock = DockStyle.Fill;
            leftTextTableLayoutPanel.Location = new Point(8, 26);
            leftTextTableLayoutPanel.Name = "leftTextTableLayoutPanel";
            leftTextTableLayoutPanel.RowCount = 2;
            leftTextTableLayoutPanel.RowStyles.Add(new RowStyle());
            leftTextTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            leftTextTableLayoutPanel.Size = new Size(478, 476);
            leftTextTableLayoutPanel.TabIndex = 0;
            // 
            // leftButtonTableLayoutPanel
            // 
            leftButtonTableLayoutPanel.AutoSize = true;
            leftButtonTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            leftButtonTableLayoutPanel.ColumnCount = 3;
            leftButtonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            leftButtonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            leftButtonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            leftButtonTableLayoutPanel.Controls.Add(runAllButton, 0, 0);
            leftButtonTableLayoutPanel.Controls.Add(stopFirstButton, 1, 0);
            leftButtonTableLayoutPanel.Controls.Add(resultXLinkLabel, 2, 0);
            leftButtonTableLayoutPanel.Dock = DockStyle.Top;
            leftButtonTableLayoutPanel.Location = new Point(3, 3);
            leftButtonTableLayoutPanel.Name = "leftButtonTableLayoutPanel";
            leftButtonTableLayoutPanel.RowCount = 1;
            leftButtonTableLayoutPanel.RowStyles.Add(new RowStyle());
            leftButtonTableLayoutPanel.Size = new Size(472, 36);
            leftButtonTableLayoutPanel.TabIndex = 0;
            // 
            // runAllButton
            // 
            runAllButton.Font = new Font(FX.NanoMainFontName, 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            runAllButton.ForeColor = Color.Black;
            runAllButton.Location = new Point(0, 3);
            runAllButton.Margin = new Padding(0, 3, 3, 3);
            runAllButton.Name = "runAllButton";
            runAllButton.Size = new Size(160, 30);
            runAllButton.TabIndex = 8;
            runAllButton.Text = FX.PageDeviceUnitTest_RunAllButton;
            runAllButton.UseVisualStyleBackColor = true;
            runAllButton.Click += new EventHandler(runAllButtonClick);
            // 
            // stopFirstButton
            // 
            stopFirstButton.Font = new Font(FX.NanoMainFontName, 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            stopFirstButton.ForeColor = Color.Black;
            stopFirstButton.Location = new Point(166, 3);
            stopFirstButton.Name = "stopFirstButton";
            stopFirstButton.Size = new Size(160, 30);
            stopFirstButton.TabIndex = 8;
            stopFirstButton.Text = FX.PageDeviceUnitTest_StopFirstButton;
            stopFirstButton.UseVisualStyleBackColor = true;
            stopFirstButton.Click += new EventHandler(stopFirstButtonClick);
            // 
            // resultXLinkLabel
            // 
            resultXLinkLabel.AutoSize = true;
            resultXLinkLabel.Dock = DockStyle.Bottom;
            resultXLinkLabel.Location = new Point(332, 18);
            resultXLinkLabel.Name = "resultXLinkLabel";
            resultXLinkLabel.Size = new Size(137, 17);
            resultXLinkLabel.TabIndex = 5;
            resultXLinkLabel.TabStop = true;
            resultXLinkLabel.Text = FX.PageDeviceUnitTest_ResultXLinkLabel;
            resultXLinkLabel.TextAlign = ContentAlignment.MiddleRight;
            resultXLinkLabel.Click += new EventHandler(clearXLinkLabelClick);
            // 
            // leftXFramePanel
            // 
            leftXFramePanel.Controls.Add(logTextBox);
            leftXFramePanel.Dock = DockStyle.Fill;
            leftXFramePanel.Location = new Point(3, 45);
            leftXFramePanel.Name = "leftXFramePanel";
            leftXFramePanel.Size = new Size(472, 428);
            leftXFramePanel.TabIndex = 6;
            leftXFramePanel.XBackColor = XColors.White;
            // 
            // logTextBox
            // 
            logTextBox.BackColor = Color.White;
            logTextBox.BorderStyle = BorderStyle.None;
            logTextBox.Dock = DockStyle.Fill;
            logTextBox.Font = new Font(FX.FontFamilyNameChinese, 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            logTextBox.Location = new Point(8, 8);
            logTextBox.MaxLines = 10000;
            logTextBox.Name = "logTextBox";
            logTextBox.ReadOnly = true;
            logTextBox.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            logTextBox.Size = new Size(456, 412);
            logTextBox.TabIndex = 1;
            logTextBox.Text = "";
            logTextBox.WordWrap = false;
            // 
            // mainSplitContainer
            // 
            mainSplitContainer.Dock = DockStyle.Fill;
            mainSplitContainer.Location = new Point(3, 3);
            mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            mainSplitContainer.Panel1.Controls.Add(leftTableLayoutPanel);
            mainSplitContainer.Panel1MinSize = 400;
            // 
            // mainSplitContainer.Panel2
            // 
            mainSplitContainer.Panel2.Controls.Add(rightOuterTableLayoutPanel);
            mainSplitContainer.Panel2MinSize = 300;
            mainSplitContainer.Size = new Size(932, 516);
            mainSplitContainer.SplitterDistance = 500;
            mainSplitContainer.SplitterIncrement = 10;
            mainSplitContainer.SplitterWidth = 8;
            mainSplitContainer.TabIndex = 5;
            // 
            // rightOuterTableLayoutPanel
            // 
            rightOuterTableLayoutPanel.ColumnCount = 1;
            rightOuterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            rightOuterTableLayoutPanel.Controls.Add(rightXGroupBox, 0, 0);
            rightOuterTableLayoutPanel.Dock = DockStyle.Fill;
            rightOuterTableLayoutPanel.Location = new Point(0, 0);
            rightOuterTableLayoutPanel.Name = "rightOuterTableLayoutPanel";
            rightOuterTableLayoutPanel.RowCount = 1;
            rightOuterTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            rightOuterTableLayoutPanel.Size = new Size(424, 516);
            rightOuterTableLayoutPanel.TabIndex = 6;
            // 
            // rightXGroupBox
            // 
            rightXGroupBox.AutoSize = true;
            rightXGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            rightXGroupBox.Controls.Add(rightTableLayoutPanel);
            rightXGroupBox.Dock = DockStyle.Fill;
            rightXGroupBox.Location = new Point(3, 3);
            rightXGroupBox.Name = "rightXGroupBox";
            rightXGroupBox.Size = new Size(418, 510);
            rightXGroupBox.TabIndex = 5;
            rightXGroupBox.TabStop = false;
            rightXGroupBox.XTitle = "单元测试列表";
            // 
            // rightTableLayoutPanel
            // 
            rightTableLayoutPanel.AutoSize = true;
            rightTableLayoutPanel.ColumnCount = 4;
            rightTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            rightTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 53.08642F));
            rightTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.91358F));
            rightTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            rightTableLayoutPanel.Controls.Add(findNextActionIcon, 3, 1);
            rightTableLayoutPanel.Controls.Add(listXFramePanel, 0, 2);
            rightTableLayoutPanel.Controls.Add(selectAllXLinkLabel, 0, 0);
            rightTableLayoutPanel.Controls.Add(findTextEditBox, 1, 1);
            rightTableLayoutPanel.Controls.Add(selectNoneXLinkLabel, 2, 0);
            rightTableLayoutPanel.Controls.Add(xLabel1, 0, 1);
            rightTableLayoutPanel.Dock = DockStyle.Fill;
            rightTableLayoutPanel.Location = new Point(8, 26);
            rightTableLayoutPanel.Name = "rightTableLayoutPanel";
            rightTableLayoutPanel.RowCount = 3;
            rightTableLayoutPanel.RowStyles.Add(new RowStyle());
            rightTableLayoutPanel.RowStyles.Add(new RowStyle());
            rightTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            rightTableLayoutPanel.Size = new Size(402, 476);
            rightTableLayoutPanel.TabIndex = 0;
            // 
            // findNextActionIcon
            // 
            findNextActionIcon.Location = new Point(376, 23);
            findNextActionIcon.Name = "findNextActionIcon";
            findNextActionIcon.Size = new Size(22, 22);
            findNextActionIcon.TabIndex = 17;
            findNextActionIcon.XForeColor = XColors.GrayLight;
            findNextActionIcon.XIcon = XMdlIcon.StatusErrorFull;
            findNextActionIcon.Click += new EventHandler(findNextActionIconClick);
            // 
            // listXFramePanel
            // 
            rightTableLayoutPanel.SetColumnSpan(listXFramePanel, 4);
            listXFramePanel.Controls.Add(unitTestListBox);
            listXFramePanel.Dock = DockStyle.Fill;
            listXFramePanel.Location = new Point(3, 51);
            listXFramePanel.Name = "listXFramePanel";
            listXFramePanel.Size = new Size(396, 422);
            listXFramePanel.TabIndex = 14;
            listXFramePanel.XBackColor = XColors.White;
            // 
            // unitTestListBox
            // 
            unitTestListBox.Dock = DockStyle.Fill;
            unitTestListBox.Location = new Point(8, 8);
            unitTestListBox.Name = "unitTestListBox";
            unitTestListBox.SelectionMode = SelectionMode.MultiExtended;
            unitTestListBox.Size = new Size(380, 406);
            unitTestListBox.TabIndex = 11;
            unitTestListBox.XListPadding = new Padding(0);
            unitTestListBox.DoubleClick += new EventHandler(unitTestListBoxDoubleClick);
            // 
            // selectAllXLinkLabel
            // 
            selectAllXLinkLabel.AutoSize = true;
            rightTableLayoutPanel.SetColumnSpan(selectAllXLinkLabel, 2);
            selectAllXLinkLabel.Dock = DockStyle.Top;
            selectAllXLinkLabel.Location = new Point(3, 1);
            selectAllXLinkLabel.Name = "selectAllXLinkLabel";
            selectAllXLinkLabel.Size = new Size(217, 17);
            selectAllXLinkLabel.TabIndex = 12;
            selectAllXLinkLabel.TabStop = true;
            selectAllXLinkLabel.Text = FX.PageDeviceUnitTest_SelectAllXLinkLabel;
            selectAllXLinkLabel.Click += new EventHandler(selectAllXLinkLabelClick);
            // 
            // findTextEditBox
            // 
            rightTableLayoutPanel.SetColumnSpan(findTextEditBox, 2);
            findTextEditBox.Dock = DockStyle.Top;
            findTextEditBox.Location = new Point(56, 23);
            findTextEditBox.Name = "findTextEditBox";
            findTextEditBox.Size = new Size(314, 22);
            findTextEditBox.TabIndex = 15;
            findTextEditBox.XFrameStyle = XFrameStyles.All;
            findTextEditBox.XMultiLine = true;
            findTextEditBox.TextChanged += new EventHandler(findTextEditBoxTextChanged);
            // 
            // selectNoneXLinkLabel
            // 
            rightTableLayoutPanel.SetColumnSpan(selectNoneXLinkLabel, 2);
            selectNoneXLinkLabel.Dock = DockStyle.Top;
            selectNoneXLinkLabel.Location = new Point(226, 1);
            selectNoneXLinkLabel.Name = "selectNoneXLinkLabel";
            selectNoneXLinkLabel.Size = new Size(173, 20);
            selectNoneXLinkLabel.TabIndex = 8;
            selectNoneXLinkLabel.TabStop = true;
            selectNoneXLinkLabel.Text = FX.PageDeviceUnitTest_SelectNoneXLinkLabel;
            selectNoneXLinkLabel.TextAlign = ContentAlignment.TopRight;
            selectNoneXLinkLabel.Click += new EventHandler(selectNoneXLinkLabelClick);
            // 
            // xLabel1
            // 
            xLabel1.AutoSize = true;
            xLabel1.Location = new Point(3, 25);
            xLabel1.Name = "xLabel1";
            xLabel1.Size = new Size(47, 17);
            xLabel1.TabIndex = 18;
            xLabel1.Text = FX.PageDeviceUnitTest_ResultGroup;
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.AutoSize = true;
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            mainTableLayoutPanel.Controls.Add(mainSplitContainer, 0, 0);
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            mainTableLayoutPanel.Location = new Point(8, 75);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 1;
            mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            mainTableLayoutPanel.Size = new Size(934, 517);
            mainTableLayoutPanel.TabIndex = 6;
            // 
            // PageDeviceUnitTest
            // 
            Controls.Add(mainTableLayoutPanel);
            Name = "PageDeviceUnitTest";
            PageTitleText = FX.PageDeviceUnitTest_Title;
            Controls.SetChildIndex(mainTableLayoutPanel, 0);
            leftTableLayoutPanel.ResumeLayout(false);
            leftXGroupBox.ResumeLayout(false);
            leftTextTableLayoutPanel.ResumeLayout(false);
            leftTextTableLayoutPanel.PerformLayout();
            leftButtonTableLayoutPanel.ResumeLayout(false);
            leftButtonTableLayoutPanel.PerformLayout();
            leftXFramePanel.ResumeLayout(false);
            mainSplitContainer.Panel1.ResumeLayout(false);
            mainSplitContainer.Panel1.PerformLayout();
            mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mainSplitContainer)).EndInit();
            mainSplitContainer.ResumeLayout(false);
            rightOuterTableLayoutPanel.ResumeLayout(false);
            rightOuterTableLayoutPanel.PerformLayout();
            rightXGroupBox.ResumeLayout(false);
            rightXGroupBox.PerformLayout();
            rightTableLayoutPanel.ResumeLayout(false);
            rightTableLayoutPanel.PerformLayout();
            listXFramePanel.ResumeLayout(false);
            mainTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Tool Method

        /// <summary>
        /// Once a connection succeeds, the group menu is offered so that a group can be picked from
        /// the freshly connected device.
        /// </summary>
        protected override void OnActionConnectSuccess()
        {
            try
            {
                base.OnActionConnectSuccess();
                OnShowGroups();
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        /// <summary>
        /// Builds a throwaway popup menu that lists the all-groups entry followed by the device's
        /// groups. Picking an entry stores it in groupname and refreshes the list.
        /// </summary>
        private void OnShowGroups()
        {
            try
            {
                IReadOnlyCollection<string> groupstrs = PageDeviceBase.ActiveDevice.UnitTests.Groups;

                List<string> tempgroupstrs = new List<string>();

                tempgroupstrs.Add(PageDeviceUnitTest.ALL);

                tempgroupstrs.AddRange(groupstrs);

                ContextMenuStrip menu = new ContextMenuStrip()
                {
                    RenderMode = ToolStripRenderMode.System,
                    ShowImageMargin = false,
                    Font = Norletec.Framework.Style.Default.PopupMenuFont,
                };

                foreach (string tempgroupstr in tempgroupstrs)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = tempgroupstr;
                    // item is declared inside the loop, so each lambda captures its own menu item
                    // and reads that item's text.
                    item.Click += (o, e) =>
                    {
                        groupname = item.Text;

                        showmethods();
                    };
                    menu.Items.Add(item);
                }

                // Show(this, point) expects coordinates relative to this page, so the screen mouse
                // position is converted first.
                Point point = this.PointToClient(Control.MousePosition);
                // The menu is released once it has closed and the clicked item has run.
                menu.Closed += (o, e) => BeginInvoke(new Action(menu.Dispose));
                menu.Show(this, point);
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        private void OnAll()
        {
            try
            {
                if (!PageDeviceBase.ActiveDevice.IsConnected)
                    PageDeviceBase.ActiveDevice.Connect();

                // Reloads the tests from the device before the filter is reset, so the list
                // reflects what the device currently holds.
                PageDeviceBase.ActiveDevice.UnitTests.FromDevice();

                groupname = PageDeviceUnitTest.ALL;

                showmethods();
            }
            catch (Exception exc)
            {
                // Failures here, including connection errors, are written to the log box where the
                // run output appears.
                string message = FX.DeviceUnitTest_TestError + exc.Message;
                logTextBox.AppendMessage(message + System.Environment.NewLine);
            }
        }

        private void runAll()
        {
            try
            {
                if (!PageDeviceBase.ActiveDevice.IsConnected)
                    PageDeviceBase.ActiveDevice.Connect();

                // Runs exactly what the list currently shows, which means the current group
                // filtered by the search text.
                List<AdxDeviceUnitTest> listitems = (List<AdxDeviceUnitTest>)unitTestListBox.DataSource;

                execute(listitems);
            }
            catch (Exception exc)
            {
                string message = FX.DeviceUnitTest_TestError + exc.Message;
                logTextBox.AppendMessage(message + System.Environment.NewLine);
            }
        }

        /// <summary>
        /// Wraps one test in a list so that it shares the logging and summary path of
        /// execute(IList).
        /// </summary>
        private void execute(AdxDeviceUnitTest item)
        {
            try
            {
                if (!PageDeviceBase.ActiveDevice.IsConnected)
                    PageDeviceBase.ActiveDevice.Connect();

                List<AdxDeviceUnitTest> items = new List<AdxDeviceUnitTest> { item };

                execute(items);
            }
            catch (Exception exc)
            {
                string message = FX.DeviceUnitTest_TestError + exc.Message;
                logTextBox.AppendMessage(message + System.Environment.NewLine);
            }
        }

        /// <summary>
        /// Copies the selected objects into a typed list in selection order, so that execute(IList)
        /// can take them.
        /// </summary>
        private void runSelected()
        {
            try
            {
                if (!PageDeviceBase.ActiveDevice.IsConnected)
                    PageDeviceBase.ActiveDevice.Connect();

                var items = unitTestListBox.SelectedItems;

                List<AdxDeviceUnitTest> listitems = new List<AdxDeviceUnitTest>();

                foreach (var item in items)
                {
                    listitems.Add((AdxDeviceUnitTest)item);
                }

                execute(listitems);
            }
            catch (Exception exc)
            {
                string message = FX.DeviceUnitTest_TestError + exc.Message;
                logTextBox.AppendMessage(message + System.Environment.NewLine);
            }
        }

        #endregion

        #region Config

        /// <summary>
        /// No settings of this page are read or written.
        /// </summary>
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

        protected internal override void OnMenuInitialize(System.Collections.ObjectModel.Collection<MenuPanelItem> menuitems)
        {
            base.OnMenuInitialize(menuitems);
        }

        #endregion
    }
}
