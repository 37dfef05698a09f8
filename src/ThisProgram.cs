/*
 * Provides program-wide facts read from the entry assembly: title, product, version, file
 * locations and release date, together with shared settings. The settings live in one XmlConfig
 * file in a per-user folder named after the product; it is created on first use and written only
 * when SaveConfig is called.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Norletec.Xml;

namespace Norletec
{
    /// <summary>
    /// Facts about the running program: its window, its files and its settings.
    /// </summary>
    public static class ThisProgram
    {
        private static XmlConfig config;

        public static Icon Icon { get; set; }
        public static bool EnableSplashScreen { get; set; } = true;
        public static bool DebugTraceOuputEnable { get; set; }
        /// <summary>
        /// Set by the MainForm when it is created.
        /// </summary>
        public static Form MainForm { get; set; }

        /// <summary>
        /// The fallback to this class's assembly keeps the properties working when there is no
        /// entry assembly.
        /// </summary>
        private static Assembly Assembly => Assembly.GetEntryAssembly() ?? typeof(ThisProgram).Assembly;

        /// <summary>
        /// When the title attribute is missing, the assembly name is used; Product in turn falls
        /// back to Title.
        /// </summary>
        public static string Title => Assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? Assembly.GetName().Name;
        public static string Product => Assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? Title;
        public static string Version => Assembly.GetName().Version.ToString();
        public static string FormHeadline => Product + " " + Version;
        /// <summary>
        /// This is the last write time of the executable file, not a date stored in the assembly.
        /// </summary>
        public static DateTime ReleaseDate => File.GetLastWriteTime(ExecutablePath);
        public static string ExecutablePath => Assembly.Location;
        public static string ExecutableFilename => Path.GetFileName(ExecutablePath);
        public static string ExecutableFolder => Path.GetDirectoryName(ExecutablePath);
        public static bool IsDebugMode => System.Diagnostics.Debugger.IsAttached;

        public static string UserDataFolder
        {
            get
            {
                // Directory.CreateDirectory does nothing when the folder already exists, so every
                // read of this property makes sure the folder is there.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Product);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// The file is created once and named after the executable, so App.exe uses App.config.xml
        /// in UserDataFolder.
        /// </summary>
        public static XmlConfig Config => config ??= new XmlConfig(Path.Combine(UserDataFolder, Path.GetFileNameWithoutExtension(ExecutableFilename) + ".config.xml"));

        /// <summary>
        /// Calling this before Config has been read creates the config object first.
        /// </summary>
        public static void SaveConfig() => Config.Save();
    }
}
