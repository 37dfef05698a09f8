/*
 * Collects a script's source files by following its include lines, compiles them with the C#
 * CodeDOM provider, creates the first concrete Script subclass found in the result and runs it on
 * a background thread. The calls therefore go CollectFiles, Compile, CreateScript and then Start.
 * While the script runs, each Notify call it makes raises ScriptNotify on the owner control's
 * thread and returns the handler's Result to the script. The worker thread and the owner share the
 * two volatile flags; when the script ends, its final state is sent the same way and then
 * ScriptCompleted is raised.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using Norletec.Diagnostics;

namespace Norletec.Scripting
{
    /// <summary>
    /// A handler answers the script by setting Result, and Notify returns that value to the script.
    /// </summary>
    public class ScriptEngineNotifyEventArgs : EventArgs
    {
        public ScriptEngineNotifyEventArgs(string action, object parameter)
        {
            Action = action;
            Parameter = parameter;
        }

        public string Action { get; private set; }
        public object Parameter { get; private set; }
        /// <summary>
        /// The reply handed back to the script.
        /// </summary>
        public object Result;
    }

    /// <summary>
    /// Compiles C# scripts against this program and runs one at a time on a worker thread. Its
    /// events are raised on the owner's thread.
    /// </summary>
    public class ScriptEngine
    {
        /// <summary>
        /// A script line "//#include File.cs" pulls in that file, relative to the script.
        /// </summary>
        private const string IncludeDirective = "//#include";

        /// <summary>
        /// The control whose thread raises both events; when it is null, the handlers run on the
        /// script's worker thread.
        /// </summary>
        private readonly Control owner;
        /// <summary>
        /// This flag is volatile because the owner sets it and the worker reads it; Script.Notify
        /// checks it before every call.
        /// </summary>
        private volatile bool requestAbort;
        private volatile bool running;

        public event EventHandler ScriptCompleted;
        public event EventHandler<ScriptEngineNotifyEventArgs> ScriptNotify;

        public ScriptEngine(Control owner)
        {
            this.owner = owner;
        }

        #region Public Properties

        public bool IsScriptRunning
        {
            get
            {
                return running;
            }
        }

        /// <summary>
        /// Setting this to true does not stop the thread: the script stops only at its next Notify,
        /// which throws OperationCanceledException.
        /// </summary>
        public bool RequestAbort
        {
            get
            {
                return requestAbort;
            }
            set
            {
                requestAbort = value;
            }
        }

        /// <summary>
        /// This still holds the script after it has ended; only the next Start replaces it.
        /// </summary>
        public Script RunningScript { get; private set; }

        #endregion

        #region Public Methods

        public List<string> CollectFiles(string fileName)
        {
            List<string> files = new List<string>();
            // The full path makes the same file, reached through different relative paths, appear
            // only once.
            CollectFiles(Path.GetFullPath(fileName), files);
            return files;
        }

        /// <summary>
        /// Compiles all the files into one library that references the framework assemblies and
        /// this program's assembly, so scripts can derive from Script; compile errors come back in
        /// the returned results.
        /// </summary>
        public CompilerResults Compile(List<string> files, bool inMemory, bool debug)
        {
            CompilerParameters parameters = new CompilerParameters();
            parameters.GenerateExecutable = false;
            parameters.GenerateInMemory = inMemory;
            parameters.IncludeDebugInformation = debug;
            parameters.ReferencedAssemblies.AddRange(new string[] { "System.dll", "System.Core.dll", "System.Drawing.dll",
                "System.Windows.Forms.dll", "System.Xml.dll", typeof(Script).Assembly.Location });

            using (CSharpCodeProvider provider = new CSharpCodeProvider())
                return provider.CompileAssemblyFromFile(parameters, files.ToArray());
        }

        /// <summary>
        /// Creates the first class of the assembly that derives from Script.
        /// </summary>
        public Script CreateScript(string fileName, Assembly assembly)
        {
            // The order of GetTypes decides which class is used when several qualify; abstract
            // classes are skipped because they cannot be created.
            foreach (Type type in assembly.GetTypes())
            {
                if (type.IsAbstract || !type.IsSubclassOf(typeof(Script)))
                    continue;
                // The class needs a public parameterless constructor; Initialize links the script
                // to this engine and opens its settings file.
                Script script = (Script)Activator.CreateInstance(type);
                script.Initialize(this, fileName);
                return script;
            }
            throw new Exception("No class derived from " + typeof(Script).FullName + " in " + Path.GetFileName(fileName));
        }

        public void Start(Script script)
        {
            // The flags are set before the thread starts, so IsScriptRunning is already true when
            // Start returns and an abort request left from an earlier run is cleared.
            RunningScript = script;
            requestAbort = false;
            running = true;

            Thread thread = new Thread(() => Run(script));
            // As a background thread, a script that is still running does not keep the process
            // alive when the program exits.
            thread.IsBackground = true;
            thread.Name = "Script";
            thread.Start();
        }

        #endregion

        #region Internal Methods

        internal object Notify(string action, object parameter)
        {
            ScriptEngineNotifyEventArgs e = new ScriptEngineNotifyEventArgs(action, parameter);
            // Control.Invoke waits for the handler, so the worker blocks until the page has
            // answered; with no handler attached, Result stays null.
            OnOwnerThread(() => ScriptNotify?.Invoke(this, e));
            return e.Result;
        }

        #endregion

        #region Private Methods

        private static void CollectFiles(string fileName, List<string> files)
        {
            // A file that is already listed is skipped, which also ends include cycles such as A
            // including B while B includes A.
            if (files.Contains(fileName))
                return;
            files.Add(fileName);

            foreach (string line in File.ReadAllLines(fileName))
            {
                string text = line.Trim();
                if (!text.StartsWith(IncludeDirective))
                    continue;
                // For example, the line //#include "Util.cs" yields Util.cs, which is then
                // resolved against the including file's folder.
                string include = text.Substring(IncludeDirective.Length).Trim().Trim('"');
                CollectFiles(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(fileName), include)), files);
            }
        }

        /// <summary>
        /// The script's end is told to the page as the completed, aborted or error state, while
        /// RunningScript still holds the script.
        /// </summary>
        private void Run(Script script)
        {
            string state;
            try
            {
                script.Execute();
                state = User.Strings.nFF_Script_STATE_COMPLETED;
            }
            catch (OperationCanceledException)
            {
                // An abort requested through RequestAbort arrives here from Script.Notify.
                state = User.Strings.nFF_Script_STATE_ABORTED;
            }
            catch (Exception ex)
            {
                // Any other failure of the script is traced and reported as the error state.
                Trace.Exc(ex);
                state = User.Strings.nFF_Script_STATE_ERROR;
            }

            try
            {
                // The final state travels through the same page channel; if a handler throws here,
                // the exception is traced so the worker thread does not end with an unhandled
                // exception.
                Notify(state, null);
                // The flag is cleared before ScriptCompleted, so its handlers already see
                // IsScriptRunning as false and can start another script.
                running = false;
                OnOwnerThread(() => ScriptCompleted?.Invoke(this, EventArgs.Empty));
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
            finally
            {
                // The flag is cleared again here in case Notify threw before the earlier line was
                // reached.
                running = false;
            }
        }

        private void OnOwnerThread(Action action)
        {
            // Invoke is used only when the call comes from another thread; in both cases the
            // action has finished before this method returns.
            if (owner != null && owner.InvokeRequired)
                owner.Invoke(action);
            else
                action();
        }

        #endregion
    }
}
