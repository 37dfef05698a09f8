using System;
using System.Diagnostics;

namespace Norletec.Windows
{
    /// <summary>
    /// Calls on the system's shell.
    /// </summary>
    public static class Shell
    {
        /// <summary>
        /// Opens the file with the program the system has for its type; a failure is traced and
        /// gives false.
        /// </summary>
        public static bool OpenFileSafe(string filename)
        {
            try
            {
                using (Process.Start(new ProcessStartInfo(filename) { UseShellExecute = true })) { }
                return true;
            }
            catch (Exception ex)
            {
                Norletec.Diagnostics.Trace.Exc(ex);
                return false;
            }
        }
    }
}
