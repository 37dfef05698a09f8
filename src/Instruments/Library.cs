namespace Norletec.Instruments
{
    /// <summary>
    /// Start and end of the instrument library. It keeps nothing of its own to set up or to
    /// release: each device opens and closes its port itself.
    /// </summary>
    public static class Library
    {
        public static void Initialize()
        {
        }

        public static void DeInitialize()
        {
        }
    }
}
