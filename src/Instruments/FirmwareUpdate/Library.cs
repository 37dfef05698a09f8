namespace Norletec.Instruments.FirmwareUpdate
{
    public static class Library
    {
        /// <summary>
        /// The security token handed over by the program.
        /// </summary>
        public static string SecurityToken { get; private set; }

        public static void Initialize(string token)
        {
            SecurityToken = token;
        }
    }
}
