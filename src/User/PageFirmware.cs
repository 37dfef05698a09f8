/*
 * Lets the user choose a firmware package, unpacks it into a temporary folder, compiles the script
 * found there with the script engine and runs it, showing the script's progress on this page.
 * Entering the page or browsing calls LoadFlashFile, which extracts the package into ScriptFolder
 * and keeps the result in firmwareFile; Start then calls RunScript, which compiles the package's
 * script and passes ScriptFolder to it through the script configuration. While running, the script
 * reports back through ScriptNotify, and HandleScriptAction routes each report to labels, progress
 * bar or footer, marshalling to the UI thread where needed. A 500 ms timer and each handled
 * notification call DoIdle to refresh the controls. Leaving the page deletes the temporary folder,
 * and while a script runs both leaving and pressing Start ask whether to abort first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Drawing;
using Norletec.Text;
using Norletec.Helper;
using Norletec.Diagnostics;
using Norletec.Instruments;
using Norletec.Framework;
using Norletec.Framework.Forms;
using Norletec.Framework.Controls;
using Norletec.Framework.Dialogs;
using Norletec.Scripting;
using Norletec.Xml;
using Norletec.Instruments.FirmwareUpdate;
using Norletec.User.Dialogs;

namespace Norletec.User
{
    public class PageFirmware : ProgramPage
    {
        #region Controls

        private TableLayoutPanel tableLayout;
        private XGroupBox groupFile;
        private XLabel labelFileState;
        private XTextEditBox textFolder;
        private XTextEditBox textFile;
        private XLabel labelFolder;
        private XTextEditBox textDevice;
        private XLabel labelFile;
        private XLabel labelDevice;
        private XGroupBox groupFlash;
        private XLabel labelStatus;
        private ProgressBar progressBar;
        private XLabel labelAction;
        private XLabel labelActionCaption;
        private XButton buttonBrowse;
        private XButton buttonStart;
        private XButton buttonInfo;

        #endregion

        /// <summary>
        /// Package read by the last LoadFlashFile that got past the existence check; null until
        /// then, and replaced even when the package turns out to hold no script.
        /// </summary>
        private ScriptFirmwareFile firmwareFile;

        #region Private Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string FlashFileName
        {
            get
            {
                return flashFileName;
            }
            set
            {
                flashFileName = value;
            }
        }
        /// <summary>
        /// Default package path in the executable folder; OnConfig may replace it with the stored
        /// path from the last session.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string flashFileName = Path.Combine(ThisProgram.ExecutableFolder, Strings.nFF_Application_POSTFIX + ScriptFirmwareFile.FirmwareFileExtensionV6);
        /// <summary>
        /// Created once in the constructor, with this page passed in, and shared by every run.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ScriptEngine scriptEngine;

        private string FlashFileShort
        {
            get
            {
                return Path.GetFileName(FlashFileName);
            }
        }
        private string FlashFilePath
        {
            get
            {
                return Path.GetDirectoryName(FlashFileName);
            }
        }
        /// <summary>
        /// Temporary folder that the current package was extracted into; it is deleted when a new
        /// one is requested and when the page is left.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string scriptFolder;
        private string ScriptFolder
        {
            get
            {
                return scriptFolder;
            }
            set
            {
                scriptFolder = value;
            }
        }

        /// <summary>
        /// Reading this has a side effect: the previous extraction folder is deleted before a new
        /// path under the temp folder is returned. The directory is not created here. For example,
        /// with ScriptFolder at TEMP\old, a read removes TEMP\old and returns TEMP\ joined with the
        /// text of NewGuidText.
        /// </summary>
        private string NewScriptFolder
        {
            get
            {
                if (Directory.Exists(ScriptFolder))
                    FileExtension.DeleteDirectorySafe(ScriptFolder);
                return Path.Combine(Path.GetTempPath(), ScriptFirmwareFile.NewGuidText);
            }
        }

        private bool IsScriptRunning
        {
            get
            {
                // False when no engine exists, so callers never need a null check.
                return Engine?.IsScriptRunning ?? false;
            }
        }

        private bool IsFlashing
        {
            get
            {
                return IsScriptRunning;
            }
        }
        private ScriptEngine Engine
        {
            get
            {
                return scriptEngine;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Missing file: only the state label changes, and firmwareFile and ScriptFolder keep their
        /// old values. Any exception from extraction is shown in the state label together with its
        /// message.
        /// </summary>
        private void LoadFlashFile()
        {
            try
            {
                string path = FlashFileName;

                if (!File.Exists(path))
                {
                    labelFileState.Text = Strings.nFF_File_NotExists;
                    return;
                }

                ScriptFirmwareFile file = new ScriptFirmwareFile();
                // Assigning first deletes the previous extraction folder, so only one package is
                // unpacked at a time.
                ScriptFolder = NewScriptFolder;
                file.FromFile(ScriptFolder, FlashFileName);
                
                // Stored before the script check, so OnIdle can show the empty-file text for a
                // package without a script.
                this.firmwareFile = file;

                if (!file.IsScriptExcecution)
                {
                    labelFileState.Text = Strings.NoDriverMessage;
                    return;
                }

                // The Info button is only updated on this success path; the other paths leave its
                // previous visibility.
                buttonInfo.Visible = !string.IsNullOrEmpty(firmwareFile.FirmwareInfosFileContent);
                labelFileState.Text = Strings.nFF_Checking_Verifying + "...";
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
                labelFileState.Text = Strings.nFF_File_CannotOpen + ex.Message + Strings.nFF_File_CannotOpenEnd;
            }
        }
        /// <summary>
        /// Compiles and starts the package's main script. Any failure, including a missing script
        /// file, ends with the error text shown in the action and status labels, and nothing is
        /// started.
        /// </summary>
        private void RunScript()
        {
            try
            {
                SetActionText(Strings.nFF_Verify_Script);
                SetStatusText(Strings.nFF_Checking_Verifying + "...");

                // A value of -1 switches the bar to marquee; the 0 and 100 bounds are not applied
                // in that branch.
                UpdateProgress(new int[] { -1, 0, 100 });
                // Lets the labels and bar repaint before the compile, which runs on this thread
                // and can take a while.
                Application.DoEvents();
                
                // Only the first match is used if the pattern finds several files.
                var list = Directory.GetFiles(firmwareFile.ScriptPath, Strings.DefaultScriptName);
                if (list.Length == 0)
                    throw new Exception(Strings.nFF_Verify_ScriptNoFile);

                string fileName = list[0];
                // The returned list is passed whole to Compile, so every file it names takes part
                // in the build.
                List<string> sourceFiles = Engine.CollectFiles(fileName);

                CompilerResults results = Engine.Compile(sourceFiles, true, false);
                if (!results.Errors.HasErrors)
                {
                    Script script = Engine.CreateScript(fileName, results.CompiledAssembly);
                    // The folder is written and saved before Start so the script can read where
                    // its package files lie.
                    script.ScriptConfig[Strings.nFF_Script_Config_Folder] = ScriptFolder;
                    script.ScriptConfigSave();

                    Engine.Start(script);
                    return;
                }

                // Only the first compiler error reaches the page; the full list goes to the trace
                // below.
                SetActionText(Strings.nFF_Verify_ScriptErrors);
                SetStatusText(results.Errors[0].ErrorText);

                Trace.Err(Strings.nFF_Verify_CompileError);
                Trace.Err(Strings.nFF_Verify_CompileError + Path.GetFileName(fileName));
                // Each error is traced with its text, file, line and column; a null error text is
                // replaced by the verifying placeholder.
                foreach (CompilerError error in results.Errors)
                {
                    Trace.Err(Environment.NewLine);
                    Trace.Err(error.ErrorText ?? Strings.nFF_Checking_Verifying + "...");
                    Trace.Err(Strings.nFF_File_Path + error.FileName + Strings.nFF_QuestionMarkClolon);
                    Trace.Err(string.Format(Strings.nFF_CompileLog, error.Line, error.Column));
                }
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
                SetActionText(Strings.nFF_Verify_ScriptErrors);
                SetStatusText(Strings.nFF_Verify_ScriptErrors + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Reachable only after a load that found non-empty info content, because the button stays
        /// hidden otherwise.
        /// </summary>
        private void OnInfoClick(object sender, EventArgs e)
        {
            using FwInfoDialog info = new FwInfoDialog() { InfoName = firmwareFile.DeviceInfoText, HtmlContent = firmwareFile.FirmwareInfosFileContent };
            info.ShowDialog();
        }

        /// <summary>
        /// One method serves both directions: on write the current path is stored under the key, on
        /// read the stored path replaces FlashFileName. The value is assigned back in both cases.
        /// </summary>
        protected override void OnConfig(XmlConfig config, bool write, string xpath)
        {
            base.OnConfig(config, write, xpath);

            string value = FlashFileName;
            config.Exchange(write, xpath, Strings.LastProgramPageFwUpdateFileCfgKey, ref value); //History of last used flash file

            FlashFileName = value;
        }

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Sets the page style, starts the refresh timer, creates the engine and hooks its events,
        /// then refreshes once so the controls are filled before the first tick.
        /// </summary>
        public PageFirmware()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            ForeColor = Style.Default.ForeColor;
            BackColor = Style.Default.BackColor;
            Font = Style.Default.FontNormal;

            // This timer is what keeps OnIdle refreshing the page twice per second while nothing
            // else happens. It belongs to components, so it is released when the page is disposed.
            components = new System.ComponentModel.Container();
            Timer t = new Timer(components);
            t.Interval = 500; // 500 msec
            t.Tick += OnIdleTimer;
            t.Start();

            //Buttons
            buttonInfo.Visible = false;


            //
            // Script-Engine
            //
            scriptEngine = new ScriptEngine(this);

            // Both handlers may be raised from the engine's thread, which is why the text and
            // progress setters check InvokeRequired.
            Engine.ScriptCompleted += OnScriptCompleted;
            Engine.ScriptNotify += OnScriptNotify;

            DoIdle();
        }

        /// <summary>
        /// Every entry reloads the package, so a file changed on disk is picked up and extracted
        /// into a fresh folder.
        /// </summary>
        protected override void OnEnterPage(bool firsttime)
        {
            base.OnEnterPage(firsttime);

            labelAction.Text = Strings.nFF_Checking_Verifying + "...";
            labelStatus.Text = Strings.nFF_Checking_Verifying + "...";

            if (!string.IsNullOrEmpty(FlashFileName))
                LoadFlashFile();
        }

        /// <summary>
        /// ScriptFolder keeps the deleted path; the next NewScriptFolder read finds nothing to
        /// delete.
        /// </summary>
        protected override void OnLeavePage()
        {
            if (Directory.Exists(ScriptFolder))
                FileExtension.DeleteDirectorySafe(ScriptFolder);

            base.OnLeavePage();
        }

        /// <summary>
        /// Returns true when no script runs. While one runs, the Abort answer (tagged Cancel)
        /// requests the abort and allows leaving at once; any other answer, including None from a
        /// failed dialog, keeps the user on the page.
        /// </summary>
        protected override bool CanLeavePage()
        {
            //
            // Ist Programmierung durch Page-Control Programm ausgelössöt worden dann gibda not doch diese Page zu verlassen
            //
            if (IsFlashing)
            {
                DialogResult result = OnAskPageLeave();
                if (DialogResult.Cancel == result)
                {
                    // RequestAbort only asks the engine to stop; the script may still be running
                    // when the page is left.
                    if (IsScriptRunning)
                        Engine.RequestAbort = true;
                    FooterStatusError(Strings.nFF_Checking_CannotFlashFromThisApplication);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prepares the file dialog from the current path and loads the chosen file. Cancel leaves
        /// path and loaded package unchanged; exceptions are only traced.
        /// </summary>
        private void OnBrowseClick(object sender, EventArgs e)
        {
            try
            {
                string path = FlashFilePath;
                // The dialog opens in the executable folder when the stored path's folder no
                // longer exists.
                if (!Directory.Exists(path))
                    path = ThisProgram.ExecutableFolder; //set default path of application to file dialog

                string fileShort = FlashFileShort;
                string extension = ScriptFirmwareFile.FirmwareFileExtensionV6;
                if (!File.Exists(FlashFileName))
                    fileShort = Strings.nFF_Default + extension; //set default file of application to file dialog

                using OpenFileDialog dlg = new OpenFileDialog();

                dlg.AddExtension = false;
                // Filter text and pattern are joined by a pipe, so the dialog lists only files
                // with the V6 extension.
                dlg.Filter = Strings.nFF_FileDialog_FilterTextAll + extension + "|*" + extension;
                dlg.Title = Strings.nFF_FileDialog_SelectFile;

                dlg.FileName = fileShort;
                dlg.InitialDirectory = path;
                DialogResult result = dlg.ShowDialog(ThisProgram.MainForm);

                if (result != DialogResult.OK)
                    return;

                FlashFileName = dlg.FileName;
                LoadFlashFile(); //und gleich nach Datei laden schauen
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }
        /// <summary>
        /// While a script runs, OnIdle relabels this button Abort, and a click asks whether to
        /// abort. It returns without starting anything whatever the answer.
        /// </summary>
        private void OnStartClick(object sender, EventArgs e)
        {
            try
            {
                if (IsFlashing)
                {
                    DialogResult result = OnAskPageLeave();
                    if (DialogResult.Cancel == result)
                    {
                        if (IsScriptRunning)
                            Engine.RequestAbort = true;
                        FooterStatusError(Strings.nFF_FileTransferHasBeenCanceled);
                    }
                    return;
                }

                // Repeats the check from LoadFlashFile because the button can be pressed on a
                // package without a script.
                if (!firmwareFile.IsScriptExcecution)
                {
                    labelFileState.Text = Strings.NoDriverMessage;
                    return;
                }

                RunScript();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }
        private void OnIdleTimer(object sender, EventArgs e)
        {
            DoIdle();
        }
        private void OnScriptCompleted(object sender, EventArgs e)
        {
            ScriptFinished();
        }
        private void ScriptFinished()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }
        /// <summary>
        /// Result is passed by reference so that an action can set the reply the engine reads back
        /// from the event arguments.
        /// </summary>
        private void OnScriptNotify(object sender, ScriptEngineNotifyEventArgs e)
        {
            HandleScriptAction(e.Action, e.Parameter, ref e.Result);
        }
        /// <summary>
        /// Case labels are constant strings. An unknown action throws; the exception is traced and
        /// DoIdle is skipped for that call. A para of the wrong type for a cast ends the same way.
        /// </summary>
        private void HandleScriptAction(string action, object para, ref object res)
        {
            try
            {
                switch (action)
                {
                    case Strings.nFF_Script_SetFooterStatusOk:
                        FooterStatusInfo(Strings.nFF_Script_FirmwareHasContinue);
                        break;
                    case Strings.nFF_Script_STATE_COMPLETED:
                        // Uses the engine's running script, so this state must arrive while that
                        // script is still set.
                        TimeSpan ts = Engine.RunningScript.ScriptRunTime;
                        FooterStatusInfo(Strings.nFF_Script_CompletedInfo + ts.ToString(Strings.RunTimeFormat));

                        MainForm.FlashWindow();
                        break;
                    case Strings.nFF_Script_STATE_ABORTED:
                        FooterStatusInfo(Strings.nFF_Script_FirmwareHasBeenAborted);

                        MainForm.FlashWindow();
                        break;
                    case Strings.nFF_Script_STATE_ERROR:
                        FooterStatusError(Strings.nFF_Script_ErrorWasDetected);

                        MainForm.FlashWindow();
                        break;
                    case Strings.nFF_Script_STATE_RUNNING:
                        // The only action that writes a reply; every other one leaves res as it
                        // came in.
                        res = string.Empty;
                        break;
                    case Strings.nFF_Script_STATE_CONNECTED:
                    case Strings.nFF_Script_STATE_ACQUIRED:
                    case Strings.nFF_Script_STATE_ERASED:
                    case Strings.nFF_Script_STATE_DISCONNECTED:
                    case Strings.nFF_Script_STATE_BOOT_READY:
                    case Strings.nFF_Script_STATE_BOOT_EXECUTED:
                        // These states are accepted without any display change, but DoIdle still
                        // runs after them.
                        break;
                    case Strings.nFF_Script_SetAction:
                        SetActionText((string)para);
                        break;
                    case Strings.nFF_Script_SetFooterStatusError:
                        SetStatusText((string)para);
                        break;
                    case Strings.nFF_Script_Progress:
                        UpdateProgress((int[])para);
                        break;
                    case Strings.nFF_Script_BinariesCollected:
                        break;
                    case Strings.nFF_Script_DoQuestionEquals:
                    case Strings.nFF_Script_DoQuestion10MBaud:
                    case Strings.nFF_Script_DoQuestionCommands:
                    case Strings.nFF_Script_FirmwareScriptAvailable:
                    case Strings.nFF_Script_BlankFlashAvailable:
                        break;
                    default:
                        throw new Exception(Strings.TextCompletedMessage + action + Strings.nFF_QuestionMarkClolon);
                }

                DoIdle();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        /// <summary>
        /// From another thread the update is queued with BeginInvoke, so the label may change after
        /// this method returns.
        /// </summary>
        private void SetActionText(string msg)
        {
            try
            {
                Action a = () => labelAction.Text = msg;

                if (labelAction.InvokeRequired)
                    labelAction.BeginInvoke(a);
                else
                    a();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        /// <summary>
        /// para is {value, min, max}, where -1 for min or max keeps the current bound. For example,
        /// {40, -1, -1} sets 40 in the existing range, while {-1, 0, 100} only starts the marquee.
        /// The bounds are changed before the value is assigned, so the value may lie outside the
        /// previous range.
        /// </summary>
        private void UpdateProgress(int[] para)
        {
            try
            {
                Action a = () =>
                {
                    if (-1 == para[0])
                    {
                        progressBar.Style = ProgressBarStyle.Marquee;
                    }
                    else
                    {
                        progressBar.Style = ProgressBarStyle.Blocks;
                        if (-1 != para[1])
                            progressBar.Minimum = para[1];
                        if (-1 != para[2])
                            progressBar.Maximum = para[2];
                        // A value outside the resulting Minimum to Maximum range makes ProgressBar
                        // throw ArgumentOutOfRangeException.
                        progressBar.Value = para[0];
                    }
                };

                if (progressBar.InvokeRequired)
                    progressBar.BeginInvoke(a);
                else
                    a();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        /// <summary>
        /// Null or empty text shows the verifying placeholder; any other text is prefixed with the
        /// starting string and a space.
        /// </summary>
        private void SetStatusText(string msg)
        {
            try
            {
                Action a = () =>
                {
                    if (string.IsNullOrEmpty(msg))
                        labelStatus.Text = Strings.nFF_Checking_Verifying + "...";
                    else
                        labelStatus.Text = Strings.nFF_Starting + " " + msg;
                };

                if (labelStatus.InvokeRequired)
                    labelStatus.BeginInvoke(a);
                else
                    a();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }
        /// <summary>
        /// The only button is relabelled Abort and tagged Cancel. If showing the dialog throws,
        /// None is returned, which callers treat as "do not abort".
        /// </summary>
        private DialogResult OnAskPageLeave()
        {
            try
            {
                DialogStandard ds = new DialogStandard();

                ds.DialogIcon = DialogIcon.Error;
                ds.TitleText = NativeMethodsW.TASKDIALOG_TITLE;
                ds.MessageText = Strings.nFF_Question_AbortRunningScript;
                ds.HintsText = string.Empty;

                ds.Buttons[0].Text = Strings.nFF_Abort;
                ds.Buttons[0].Tag = DialogResult.Cancel;

                return ds.ShowDialog();
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
                return DialogResult.None;
            }
        }

        /// <summary>
        /// Runs on every refresh. File and folder turn red when missing, the device box is empty
        /// until a package is loaded, and the bar and Abort label appear only while a script runs.
        /// </summary>
        protected override void OnIdle()
        {
            base.OnIdle();

            textFile.Text = FlashFileShort;
            textFolder.Text = FlashFilePath;

            textFile.ForeColor = File.Exists(FlashFileName) ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            textFolder.ForeColor = Directory.Exists(FlashFilePath) ? System.Drawing.Color.Black : System.Drawing.Color.Red;

            string deviceText = string.Empty;
            if (firmwareFile != null)
                deviceText = firmwareFile.IsScriptExcecution ? firmwareFile.DeviceInfoText : Strings.nFF_File_Empty;
            textDevice.Text = deviceText;

            bool running = IsFlashing;
            progressBar.Visible = running;
            buttonStart.Text = running ? Strings.nFF_Abort : Strings.nFF_Start;

            bool bEnable = true;
            // Start stays disabled until a package reports IsValid, including while firmwareFile
            // is null.
            bEnable &= (firmwareFile?.IsValid ?? false);
            buttonStart.Enabled = bEnable;
        }

        /// <summary>
        /// Disposing components also disposes the refresh timer, so ticks stop with the page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The two groups sit in rows 0 and 2 of a four-row table; buttonInfo starts visible here
        /// and is hidden again by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayout = new TableLayoutPanel();
            this.groupFile = new XGroupBox();
            this.buttonInfo = new XButton();
            this.buttonBrowse = new XButton();
            this.labelFileState = new XLabel();
            this.textFolder = new XTextEditBox();
            this.textFile = new XTextEditBox();
            this.labelFolder = new XLabel();
            this.textDevice = new XTextEditBox();
            this.labelFile = new XLabel();
            this.labelDevice = new XLabel();
            this.groupFlash = new XGroupBox();
            this.buttonStart = new XButton();
            this.labelStatus = new XLabel();
            this.progressBar = new ProgressBar();
            this.labelAction = new XLabel();
            this.labelActionCaption = new XLabel();
            this.tableLayout.SuspendLayout();
            this.groupFile.SuspendLayout();
            this.groupFlash.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            this.tableLayout.ColumnCount = 1;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 188F));
            this.tableLayout.Controls.Add(this.groupFile, 0, 0);
            this.tableLayout.Controls.Add(this.groupFlash, 0, 2);
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.Location = new Point(8, 8);
            this.tableLayout.Margin = new Padding(0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.RowCount = 4;
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.Size = new Size(934, 584);
            this.tableLayout.TabIndex = 5;
            // 
            // groupFile
            // 
            this.groupFile.Controls.Add(this.buttonInfo);
            this.groupFile.Controls.Add(this.buttonBrowse);
            this.groupFile.Controls.Add(this.labelFileState);
            this.groupFile.Controls.Add(this.textFolder);
            this.groupFile.Controls.Add(this.textFile);
            this.groupFile.Controls.Add(this.labelFolder);
            this.groupFile.Controls.Add(this.textDevice);
            this.groupFile.Controls.Add(this.labelFile);
            this.groupFile.Controls.Add(this.labelDevice);
            this.groupFile.Dock = DockStyle.Top;
            this.groupFile.Location = new Point(3, 3);
            this.groupFile.Margin = new Padding(3, 3, 3, 12);
            this.groupFile.Name = "groupFile";
            this.groupFile.Padding = new Padding(0);
            this.groupFile.Size = new Size(928, 144);
            this.groupFile.TabIndex = 1;
            this.groupFile.TabStop = false;
            this.groupFile.XTitle = Strings.nFF_Group_File;
            // 
            // buttonInfo
            // 
            this.buttonInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonInfo.Location = new Point(823, 80);
            this.buttonInfo.Margin = new Padding(6, 4, 3, 3);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new Size(100, 32);
            this.buttonInfo.TabIndex = 18;
            this.buttonInfo.Text = Strings.nFF_Button_Info;
            this.buttonInfo.Click += new EventHandler(this.OnInfoClick);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonBrowse.Location = new Point(823, 24);
            this.buttonBrowse.Margin = new Padding(6, 4, 3, 3);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(100, 32);
            this.buttonBrowse.TabIndex = 18;
            this.buttonBrowse.Text = Strings.nFF_Button_Browse;
            this.buttonBrowse.Click += new EventHandler(this.OnBrowseClick);
            // 
            // labelFileState
            // 
            this.labelFileState.AutoSize = true;
            this.labelFileState.Location = new Point(16, 116);
            this.labelFileState.Name = "labelFileState";
            this.labelFileState.Size = new Size(46, 17);
            this.labelFileState.TabIndex = 2;
            this.labelFileState.Text = Strings.nFF_Label_State;
            this.labelFileState.XForeColor = XColors.RedDark;
            // 
            // textFolder
            // 
            this.textFolder.Location = new Point(104, 53);
            this.textFolder.Name = "textFolder";
            this.textFolder.Size = new Size(640, 22);
            this.textFolder.TabIndex = 0;
            this.textFolder.Text = Strings.nFF_Text_Folder;
            this.textFolder.XBackColor = XColors.BackColor;
            this.textFolder.XReadOnly = true;
            // 
            // textFile
            // 
            this.textFile.Location = new Point(104, 28);
            this.textFile.Name = "textFile";
            this.textFile.Padding = new Padding(5, 3, 3, 3);
            this.textFile.Size = new Size(640, 24);
            this.textFile.TabIndex = 0;
            this.textFile.Text = Strings.nFF_Text_File;
            this.textFile.XBackColor = XColors.BackColor;
            this.textFile.XReadOnly = true;
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new Point(16, 56);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new Size(45, 17);
            this.labelFolder.TabIndex = 0;
            this.labelFolder.Text = Strings.nFF_Label_Folder;
            // 
            // textDevice
            // 
            this.textDevice.Location = new Point(104, 84);
            this.textDevice.Name = "textDevice";
            this.textDevice.Padding = new Padding(5, 3, 3, 3);
            this.textDevice.Size = new Size(640, 24);
            this.textDevice.TabIndex = 0;
            this.textDevice.Text = Strings.nFF_Text_Device;
            this.textDevice.XBackColor = XColors.BackColor;
            this.textDevice.XReadOnly = true;
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new Point(16, 32);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new Size(59, 17);
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = Strings.nFF_Label_File;
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new Point(16, 88);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new Size(46, 17);
            this.labelDevice.TabIndex = 0;
            this.labelDevice.Text = Strings.nFF_Label_Device;
            // 
            // groupFlash
            // 
            this.groupFlash.Controls.Add(this.buttonStart);
            this.groupFlash.Controls.Add(this.labelStatus);
            this.groupFlash.Controls.Add(this.progressBar);
            this.groupFlash.Controls.Add(this.labelAction);
            this.groupFlash.Controls.Add(this.labelActionCaption);
            this.groupFlash.Dock = DockStyle.Top;
            this.groupFlash.Location = new Point(3, 162);
            this.groupFlash.Margin = new Padding(3, 3, 3, 12);
            this.groupFlash.Name = "groupFlash";
            this.groupFlash.Padding = new Padding(0);
            this.groupFlash.Size = new Size(928, 182);
            this.groupFlash.TabIndex = 2;
            this.groupFlash.TabStop = false;
            this.groupFlash.XTitle = Strings.nFF_Group_Flash;
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonStart.Location = new Point(823, 24);
            this.buttonStart.Margin = new Padding(6, 4, 3, 3);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new Size(100, 32);
            this.buttonStart.TabIndex = 18;
            this.buttonStart.Text = Strings.nFF_Button_Start;
            this.buttonStart.Click += new EventHandler(this.OnStartClick);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new Point(16, 104);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(46, 17);
            this.labelStatus.TabIndex = 2;
            this.labelStatus.Text = Strings.nFF_Label_State;
            this.labelStatus.XForeColor = XColors.RedDark;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new Point(16, 152);
            this.progressBar.MarqueeAnimationSpeed = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(898, 16);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 2;
            this.progressBar.Visible = false;
            // 
            // labelAction
            // 
            this.labelAction.AutoEllipsis = true;
            this.labelAction.Location = new Point(104, 30);
            this.labelAction.Name = "labelAction";
            this.labelAction.Size = new Size(640, 20);
            this.labelAction.TabIndex = 0;
            this.labelAction.Text = Strings.nFF_Text_Action;
            this.labelAction.XForeColor = XColors.ForeColor;
            // 
            // labelActionCaption
            // 
            this.labelActionCaption.AutoSize = true;
            this.labelActionCaption.Location = new Point(16, 32);
            this.labelActionCaption.Name = "labelActionCaption";
            this.labelActionCaption.Size = new Size(43, 17);
            this.labelActionCaption.TabIndex = 0;
            this.labelActionCaption.Text = Strings.nFF_Label_Action;
            // 
            // PageFirmware
            // 
            this.Controls.Add(this.tableLayout);
            this.Name = "PageFirmware";
            this.PageTitleText = Strings.nFF_PageTitle;
            this.tableLayout.ResumeLayout(false);
            this.groupFile.ResumeLayout(false);
            this.groupFile.PerformLayout();
            this.groupFlash.ResumeLayout(false);
            this.groupFlash.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
