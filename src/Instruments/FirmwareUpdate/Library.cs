namespace Norletec.Instruments.FirmwareUpdate
{
    public static class Library
    {
        /// <summary>
        /// The security token handed over by the program.
        /// </summary>
        public static uint SecurityToken { get; private set; }

        public static void Initialize(uint token)
        {
            SecurityToken = token;
        }
    }
}
