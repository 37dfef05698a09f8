namespace b
{
    /// <summary>
    /// Texts and token of this program.
    /// </summary>
    static class Application
    {
        internal const string TitleFirmware = "Firmware Update";
        internal const string TitleSettings = "Settings";

        /// <summary>
        /// The token handed to the firmware update library: the hash of this program's name.
        /// </summary>
        internal static readonly uint SecurityToken = Fnv1a.ComputeHash(typeof(Application).Assembly.GetName().Name);
    }
}
