/*
 * Runs firmware update packages through ScriptFirmwareFile, ScriptEngine and the PageFirmware
 * page. A package is a zip built from name and text pairs in a temp folder. Its update script is a
 * C# body wrapped into a Script subclass, which the engine compiles and runs; the tests observe it
 * through the notifications it sends to a WinForms owner. Page tests show the page in a form, call
 * its non-public hooks by reflection and pump messages until the expected texts appear. Dispose
 * removes every package and unpack folder that was recorded in temp.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using Norletec.Framework.Dialogs;
using Norletec.Instruments.FirmwareUpdate;
using Norletec.Scripting;
using Norletec.User;
using Norletec.Xml;
using Xunit;

namespace Norletec.Tests
{
    using Strings = Norletec.User.Strings;

    /// <summary>
    /// This shares the MainWindow collection, whose definition disables parallel runs, because
    /// these tests show forms and pump the one message loop.
    /// </summary>
    [Collection("MainWindow")]
    public class FirmwareTests : IDisposable
    {
        /// <summary>
        /// Package files and unpack folders, removed in Dispose.
        /// </summary>
        private readonly List<string> temp = new List<string>();

        public void Dispose()
        {
            // A path may be a file or a folder, and folders are deleted recursively. Paths that
            // are already gone are skipped.
            foreach (string path in temp)
                if (File.Exists(path)) File.Delete(path); else if (Directory.Exists(path)) Directory.Delete(path, true);
        }

        /// <summary>
        /// A progress notification carrying an int array. In the page test, { 150, 0, 200 } leaves
        /// the bar with Value 150 and Maximum 200.
        /// </summary>
        private const string Progress = "Notify(\"" + Strings.nFF_Script_Progress + "\", new int[] { 50, 0, 100 });";

        /// <summary>
        /// Makes a package of the given entries (name, text) and returns its path.
        /// </summary>
        private string MakePackage(params string[] entries)
        {
            // A GUID-named folder keeps each package's files apart from every other package's.
            string folder = Path.Combine(Path.GetTempPath(), ScriptFirmwareFile.NewGuidText);
            Directory.CreateDirectory(folder);
            // Entries alternate name and text, so an odd count throws on entries[i + 1].
            for (int i = 0; i < entries.Length; i += 2)
                File.WriteAllText(Path.Combine(folder, entries[i]), entries[i + 1]);
            // The zip is placed beside the folder, named after the folder path with the V6
            // extension, so deleting the folder afterwards leaves only the package.
            string file = folder + ScriptFirmwareFile.FirmwareFileExtensionV6;
            ZipFile.CreateFromDirectory(folder, file);
            Directory.Delete(folder, true);
            temp.Add(file);
            return file;
        }

        private static string ScriptText(string body)
        {
            // The body becomes the Run override of a class named Update that derives from Script.
            return "public class Update : Norletec.Scripting.Script { public override void Run() { " + body + " } }";
        }

        private ScriptFirmwareFile Load(string package)
        {
            ScriptFirmwareFile file = new ScriptFirmwareFile();
            string folder = Path.Combine(Path.GetTempPath(), ScriptFirmwareFile.NewGuidText);
            // The folder is registered before FromFile, so Dispose removes it even when unpacking
            // fails partway.
            temp.Add(folder);
            file.FromFile(folder, package);
            return file;
        }

        /// <summary>
        /// Compiles and starts the package's script, pumps the owner's messages until it has
        /// completed and returns the actions it sent with the thread they arrived on.
        /// </summary>
        private static List<string> Run(ScriptFirmwareFile file, Action<ScriptEngine, ScriptEngineNotifyEventArgs> onNotify = null)
        {
            Control owner = new Control();
            // Reading Handle forces the owner's window handle to exist, so notifications the
            // engine sends to the owner can be delivered on this thread while the loop pumps.
            IntPtr handle = owner.Handle;
            // Notifications that arrive on any other thread get " off thread" appended, which
            // makes the expected action lists fail.
            int thread = Thread.CurrentThread.ManagedThreadId;
            ScriptEngine engine = new ScriptEngine(owner);
            List<string> actions = new List<string>();
            bool completed = false;
            engine.ScriptNotify += (s, e) =>
            {
                actions.Add(e.Action + (Thread.CurrentThread.ManagedThreadId == thread ? "" : " off thread"));
                onNotify?.Invoke(engine, e);
            };
            // Completion counts only once the engine no longer reports a running script.
            engine.ScriptCompleted += (s, e) => completed = !engine.IsScriptRunning;

            string fileName = Path.Combine(file.ScriptPath, Strings.DefaultScriptName);
            // CollectFiles also gathers the files that the script pulls in with //#include, as
            // Included.cs in the first test shows.
            CompilerResults results = engine.Compile(engine.CollectFiles(fileName), true, false);
            // Only errors fail here. Warnings, such as those from the scripts' unused local, let
            // compilation pass.
            Assert.False(results.Errors.HasErrors, results.Errors.Count > 0 ? results.Errors[0].ErrorText : "");
            Script script = engine.CreateScript(fileName, results.CompiledAssembly);
            // The script reads the folder back from its config to find the package's files, so the
            // folder must be saved before Start.
            script.ScriptConfig[Strings.nFF_Script_Config_Folder] = file.ScriptPath;
            script.ScriptConfigSave();
            engine.Start(script);

            // Pumping is what delivers the notifications and the completion to the owner's thread.
            PumpUntil(() => completed);
            owner.Dispose();
            return actions;
        }

        private static void PumpUntil(Func<bool> done)
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            // The loop is capped at 20 seconds and then asserts the condition, so a hung script
            // fails the test instead of blocking it.
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Shows the page in a form and enters it with the given package as its last file.
        /// </summary>
        private static PageFirmware EnterPage(string package)
        {
            PageFirmware page = new PageFirmware();
            XmlConfig config = new XmlConfig(package + ".config.xml");
            // The package is stored as the page's last file in a config beside it. OnConfig then
            // loads it and OnEnterPage(true) opens it as on a first entry. Both hooks are
            // non-public, hence Call.
            config.Exchange(true, page.ConfigXPath, Strings.LastProgramPageFwUpdateFileCfgKey, ref package);
            Form form = new Form();
            form.Controls.Add(page);
            // The form is shown before the hooks run, so the page has its handles when it enters.
            form.Show();
            FrameworkTests.Call(page, "OnConfig", config, false, page.ConfigXPath);
            FrameworkTests.Call(page, "OnEnterPage", true);
            return page;
        }

        /// <summary>
        /// The page deletes its unpacked package when it is left.
        /// </summary>
        private static void LeavePage(PageFirmware page)
        {
            FrameworkTests.Call(page, "OnLeavePage");
            // Disposing the form disposes the page with it.
            page.FindForm().Dispose();
        }

        private static Control Find(Control page, string name)
        {
            // The search goes recursively through child controls and takes the first match. It
            // throws when no control has the name.
            return page.Controls.Find(name, true)[0];
        }

        [Fact]
        public void TheScriptWithTheFilesItPullsInRunsOnAWorkerAndNotifiesOnTheOwnersThreadToCompletion()
        {
            // The script checks the package folder for Device.txt and throws unless it runs on the
            // thread named "Script", so "Flashing True" needs the include, the device file and the
            // worker thread together.
            string body = "int unused; string folder = ScriptConfig[\"" + Strings.nFF_Script_Config_Folder + "\"]; "
                + "Notify(\"" + Strings.nFF_Script_SetAction + "\", Included.Text + System.IO.File.Exists(System.IO.Path.Combine(folder, \"Device.txt\"))); "
                + Progress + " if (System.Threading.Thread.CurrentThread.Name != \"Script\") throw new System.Exception();";
            ScriptFirmwareFile file = Load(MakePackage(Strings.DefaultScriptName, "//#include \"Included.cs\"\n" + ScriptText(body),
                "Included.cs", "static class Included { public const string Text = \"Flashing \"; }", ScriptFirmwareFile.DeviceInfoFileName, "ADX"));
            object action = null;
            TimeSpan runTime = TimeSpan.Zero;

            List<string> actions = Run(file, (engine, e) =>
            {
                if (e.Action == Strings.nFF_Script_SetAction) action = e.Parameter;
                if (e.Action == Strings.nFF_Script_STATE_COMPLETED) runTime = engine.RunningScript.ScriptRunTime;
            });

            // The order is running, action, progress, completed. No entry is tagged off thread, so
            // every notification arrives on the owner's thread.
            Assert.Equal(new[] { Strings.nFF_Script_STATE_RUNNING, Strings.nFF_Script_SetAction, Strings.nFF_Script_Progress, Strings.nFF_Script_STATE_COMPLETED }, actions);
            Assert.Equal("Flashing True", action);
            // The run time is read at the completed notification and is positive.
            Assert.True(runTime > TimeSpan.Zero);
        }

        [Fact]
        public void AScriptThatFailsEndsInTheErrorState()
        {
            ScriptFirmwareFile failing = Load(MakePackage(Strings.DefaultScriptName, ScriptText("throw new System.IO.IOException(\"port\");")));
            // An exception thrown from the script ends the run in the error state right after
            // running.
            Assert.Equal(new[] { Strings.nFF_Script_STATE_RUNNING, Strings.nFF_Script_STATE_ERROR }, Run(failing));
        }

        [Fact]
        public void ThePageShowsTheMissingFileAndThePackageWithoutScriptInTheirTexts()
        {
            // A fresh GUID name makes sure that no such file exists.
            string missing = Path.Combine(Path.GetTempPath(), ScriptFirmwareFile.NewGuidText + ScriptFirmwareFile.FirmwareFileExtensionV6);
            PageFirmware page = EnterPage(missing);
            Assert.Equal(Strings.nFF_File_NotExists, Find(page, "labelFileState").Text);
            // The file name is filled in later, so the test pumps for it. The text box's first
            // child is then expected in red.
            PumpUntil(() => Find(page, "textFile").Text == Path.GetFileName(missing));
            Assert.Equal(System.Drawing.Color.Red, Find(page, "textFile").Controls[0].ForeColor);
            LeavePage(page);

            // This package has a device file but no script. The page shows the no-driver message
            // and the empty-file text as the device.
            page = EnterPage(MakePackage(ScriptFirmwareFile.DeviceInfoFileName, "ADX-100"));
            Assert.Equal(Strings.NoDriverMessage, Find(page, "labelFileState").Text);
            PumpUntil(() => Find(page, "textDevice").Text == Strings.nFF_File_Empty);
            LeavePage(page);
        }

        [Fact]
        public void ThePageRunsThePackagesScriptThatHasWarningsOnlyAndShowsItsActionAndProgress()
        {
            // The script sends the device file's text as its action and then two progress
            // notifications; the later { 150, 0, 200 } is the one the bar keeps.
            string body = "int unused; Notify(\"" + Strings.nFF_Script_SetAction + "\", \"Flashing \" + System.IO.File.ReadAllText(System.IO.Path.Combine(ScriptConfig[\""
                + Strings.nFF_Script_Config_Folder + "\"], \"Device.txt\"))); " + Progress
                + " Notify(\"" + Strings.nFF_Script_Progress + "\", new int[] { 150, 0, 200 });";
            PageFirmware page = EnterPage(MakePackage(Strings.DefaultScriptName, ScriptText(body), ScriptFirmwareFile.DeviceInfoFileName, "ADX-100",
                ScriptFirmwareFile.FirmwareInfosFileName, "<p>Notes</p>"));
            // The package contains an info file, and the Info button is expected to show.
            Assert.True(Find(page, "buttonInfo").Visible);
            PumpUntil(() => Find(page, "textDevice").Text == "ADX-100" && Find(page, "buttonStart").Enabled);

            ((Button)Find(page, "buttonStart")).PerformClick();
            // Start's text going back to nFF_Start marks the end of the script.
            PumpUntil(() => Find(page, "labelAction").Text == "Flashing ADX-100" && Find(page, "buttonStart").Text == Strings.nFF_Start);
            Assert.Equal(150, ((ProgressBar)Find(page, "progressBar")).Value);
            Assert.Equal(200, ((ProgressBar)Find(page, "progressBar")).Maximum);
            LeavePage(page);
        }

        [Theory]
        [InlineData("OnStartClick")]
        [InlineData("DoCanLeavePage")]
        public void PressingTheButtonOrLeavingWhileTheScriptRunsAsksAndItsAbortEndsTheScript(string ask)
        {
            // The script loops without end, so only an abort can stop it.
            PageFirmware page = EnterPage(MakePackage(Strings.DefaultScriptName,
                ScriptText("while (true) { Notify(\"" + Strings.nFF_Script_SetAction + "\", \"Flashing\"); System.Threading.Thread.Sleep(10); }")));
            Button start = (Button)Find(page, "buttonStart");
            PumpUntil(() => start.Enabled);
            start.PerformClick();
            // While the script runs, the start button reads Abort.
            PumpUntil(() => start.Text == Strings.nFF_Abort);

            string question = null;
            // The question is modal, so a WinForms timer that ticks inside the dialog's own loop
            // answers it. The timer records the dialog's text and clicks its first button, after
            // which the script ends.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer() { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!(form is DialogStandard dialog)) continue;
                    answer.Stop();
                    question = dialog.MessageText;
                    dialog.Buttons[0].PerformClick();
                    return;
                }
            };
            answer.Start();
            // Both pressing the button again and asking to leave the page must raise the same
            // question.
            if (ask == "OnStartClick")
                start.PerformClick();
            else
                FrameworkTests.Call(page, ask);
            Assert.Equal(Strings.nFF_Question_AbortRunningScript, question);
            PumpUntil(() => start.Text == Strings.nFF_Start);
            LeavePage(page);
        }
    }
}
