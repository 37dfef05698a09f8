namespace Norletec.Common
{
    /// <summary>
    /// Start and end of the common library: the settings are loaded at start and saved at end.
    /// </summary>
    public static class Library
    {
        public static void Initialize()
        {
            _ = ThisProgram.Config;
        }

        public static void DeInitialize()
        {
            ThisProgram.SaveConfig();
        }
    }
}
