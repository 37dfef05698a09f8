using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using Norletec.Instruments.FirmwareUpdate;
using Norletec.Scripting;
using Xunit;

namespace Norletec.Tests
{
    using Strings = Norletec.User.Strings;

    public class FirmwareTests
    {
        private const string Progress = "Notify(\"" + Strings.nFF_Script_Progress + "\", new int[] { 50, 0, 100 });";

        /// <summary>
        /// Makes a package of the given entries (name, text) and returns its path.
        /// </summary>
        private static string MakePackage(params string[] entries)
        {
            string folder = Path.Combine(Path.GetTempPath(), ScriptFirmwareFile.NewGuidText);
            Directory.CreateDirectory(folder);
            for (int i = 0; i < entries.Length; i += 2)
                File.WriteAllText(Path.Combine(folder, entries[i]), entries[i + 1]);
            string file = folder + ScriptFirmwareFile.FirmwareFileExtensionV6;
            ZipFile.CreateFromDirectory(folder, file);
            Directory.Delete(folder, true);
            return file;
        }

        private static string ScriptText(string body)
        {
            return "public class Update : Norletec.Scripting.Script { public override void Run() { " + body + " } }";
        }

        private static ScriptFirmwareFile Load(string package)
        {
            ScriptFirmwareFile file = new ScriptFirmwareFile();
            file.FromFile(Path.Combine(Path.GetTempPath(), ScriptFirmwareFile.NewGuidText), package);
            return file;
        }

        /// <summary>
        /// Compiles and starts the package's script, pumps the owner's messages until it has
        /// completed and returns the actions it sent with the thread they arrived on.
        /// </summary>
        private static List<string> Run(ScriptFirmwareFile file, Action<ScriptEngine, ScriptEngineNotifyEventArgs> onNotify = null)
        {
            Control owner = new Control();
            IntPtr handle = owner.Handle;
            int thread = Thread.CurrentThread.ManagedThreadId;
            ScriptEngine engine = new ScriptEngine(owner);
            List<string> actions = new List<string>();
            bool completed = false;
            engine.ScriptNotify += (s, e) =>
            {
                actions.Add(e.Action + (Thread.CurrentThread.ManagedThreadId == thread ? "" : " off thread"));
                onNotify?.Invoke(engine, e);
            };
            engine.ScriptCompleted += (s, e) => completed = !engine.IsScriptRunning;

            string fileName = Path.Combine(file.ScriptPath, Strings.DefaultScriptName);
            CompilerResults results = engine.Compile(engine.CollectFiles(fileName), true, false);
            Assert.False(results.Errors.HasErrors, results.Errors.Count > 0 ? results.Errors[0].ErrorText : "");
            Script script = engine.CreateScript(fileName, results.CompiledAssembly);
            script.ScriptConfig[Strings.nFF_Script_Config_Folder] = file.ScriptPath;
            script.ScriptConfigSave();
            engine.Start(script);

            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            while (!completed && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(completed);
            owner.Dispose();
            return actions;
        }

        [Fact]
        public void APackageUnpacksToAFreshFolderWithItsDeviceTextReleaseNotesAndScript()
        {
            ScriptFirmwareFile file = Load(MakePackage(Strings.DefaultScriptName, ScriptText(""),
                ScriptFirmwareFile.DeviceInfoFileName, " ADX-100 V6.2\n", ScriptFirmwareFile.FirmwareInfosFileName, "<p>Notes</p>"));

            Assert.True(file.IsValid && file.IsScriptExcecution);
            Assert.Equal("ADX-100 V6.2", file.DeviceInfoText);
            Assert.Equal("<p>Notes</p>", file.FirmwareInfosFileContent);
            Assert.True(File.Exists(Path.Combine(file.ScriptPath, Strings.DefaultScriptName)));
            Assert.NotEqual(ScriptFirmwareFile.NewGuidText, ScriptFirmwareFile.NewGuidText);

            ScriptFirmwareFile empty = Load(MakePackage(ScriptFirmwareFile.DeviceInfoFileName, "ADX-100"));
            Assert.True(empty.IsValid);
            Assert.False(empty.IsScriptExcecution);
            Assert.Null(empty.FirmwareInfosFileContent);
        }

        [Fact]
        public void TheScriptWithTheFilesItPullsInRunsOnAWorkerAndNotifiesOnTheOwnersThreadToCompletion()
        {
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

            Assert.Equal(new[] { Strings.nFF_Script_STATE_RUNNING, Strings.nFF_Script_SetAction, Strings.nFF_Script_Progress, Strings.nFF_Script_STATE_COMPLETED }, actions);
            Assert.Equal("Flashing True", action);
            Assert.True(runTime > TimeSpan.Zero);
        }

        [Fact]
        public void AnAbortRequestedWhileTheScriptRunsEndsItAtItsNextNotifyAndAFaultEndsInTheErrorState()
        {
            ScriptFirmwareFile looping = Load(MakePackage(Strings.DefaultScriptName, ScriptText("while (true) { " + Progress + " System.Threading.Thread.Sleep(10); }")));
            List<string> aborted = Run(looping, (engine, e) =>
            {
                if (e.Action == Strings.nFF_Script_Progress) engine.RequestAbort = true;
            });
            Assert.Equal(new[] { Strings.nFF_Script_STATE_RUNNING, Strings.nFF_Script_Progress, Strings.nFF_Script_STATE_ABORTED }, aborted);

            ScriptFirmwareFile failing = Load(MakePackage(Strings.DefaultScriptName, ScriptText("throw new System.IO.IOException(\"port\");")));
            Assert.Equal(new[] { Strings.nFF_Script_STATE_RUNNING, Strings.nFF_Script_STATE_ERROR }, Run(failing));
        }
    }
}
