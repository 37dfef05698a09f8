using System;
using System.IO;
using Norletec.Xml;

namespace Norletec.Scripting
{
    /// <summary>
    /// Base class of every update script. A script overrides Run and talks to the page with
    /// Notify; once an abort is requested, its next Notify throws OperationCanceledException.
    /// </summary>
    public abstract class Script
    {
        private readonly System.Diagnostics.Stopwatch runTime = new System.Diagnostics.Stopwatch();
        private ScriptEngine engine;

        #region Public Properties

        public string ScriptFile { get; private set; }

        /// <summary>
        /// Settings handed to the script, kept in a file next to it.
        /// </summary>
        public ScriptConfigValues ScriptConfig { get; private set; }

        public TimeSpan ScriptRunTime
        {
            get
            {
                return runTime.Elapsed;
            }
        }

        #endregion

        #region Public Methods

        public abstract void Run();

        public void ScriptConfigSave()
        {
            ScriptConfig.Save();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Sends an action with its parameter to the page and returns the page's reply.
        /// </summary>
        protected object Notify(string action, object parameter = null)
        {
            if (engine.RequestAbort)
                throw new OperationCanceledException();
            return engine.Notify(action, parameter);
        }

        #endregion

        #region Internal Methods

        internal void Initialize(ScriptEngine engine, string fileName)
        {
            this.engine = engine;
            ScriptFile = fileName;
            ScriptConfig = new ScriptConfigValues(fileName + ".config.xml");
        }

        internal void Execute()
        {
            runTime.Restart();
            try
            {
                Notify(User.Strings.nFF_Script_STATE_RUNNING);
                Run();
            }
            finally
            {
                runTime.Stop();
            }
        }

        #endregion
    }

    public class ScriptConfigValues
    {
        private const string XPath = "/" + XmlConfig.RootName + "/script";
        private readonly XmlConfig config;

        internal ScriptConfigValues(string filename)
        {
            config = new XmlConfig(filename);
        }

        public string this[string key]
        {
            get
            {
                string value = null;
                config.Exchange(false, XPath, key, ref value);
                return value;
            }
            set
            {
                config.Exchange(true, XPath, key, ref value);
            }
        }

        internal void Save()
        {
            config.Save();
        }
    }
}
