using System;

namespace Norletec.Diagnostics
{
    /// <summary>
    /// The program's trace output: errors, exceptions and log lines go to the debug trace.
    /// </summary>
    public static class Trace
    {
        public static class Options
        {
            public static bool NetworkEnable { get; set; } = true;
            public static bool CommEnable { get; set; }
            public static bool AdvancedEnable { get; set; }
        }

        public static void Exc(Exception ex) => Write("EXC", ex.ToString());
        public static void Err(string text) => Write("ERR", text);
        public static void Log(string text) => Write("LOG", text);

        private static void Write(string category, string text)
        {
            System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + category + " " + text);
        }
    }
}
