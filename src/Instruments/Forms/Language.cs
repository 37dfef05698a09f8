namespace Norletec.Instruments.Forms
{
    /// <summary>
    /// Texts of the console page.
    /// </summary>
    internal static class Language
    {
        internal const string ConsoleMenuTitle = "Read measurement";
        /// <summary>
        /// {0} total bytes, {1} sent bytes, {2} received bytes, {3} duration in ms.
        /// </summary>
        internal const string ConsoleDurationTextFormat = "Duration: {3:0.0} ms   Bytes: {0} (sent {1}, received {2})";
        internal const string ConsoleCommandErrorText = "Error: ";
        internal const string ConsoleActiveTaskText = "Task set active: '";
        internal const string ConsoleActiveTaskIsText = "Active task: '";
        internal const string ConsoleActiveOfActiveTaskText = "'";
        /// <summary>
        /// {0} number, {1} command.
        /// </summary>
        internal const string ConsoleDeviceCommandFormat = "{0,3}: {1}";
    }
}
