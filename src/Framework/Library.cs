namespace Norletec.Framework
{
    /// <summary>
    /// Start and end of the framework: the visual styles are set before any window is made.
    /// </summary>
    public static class Library
    {
        public static void Initialize()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        }

        public static void DeInitialize()
        {
        }
    }
}
