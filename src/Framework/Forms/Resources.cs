namespace Norletec.Framework.Forms
{
    /// <summary>
    /// Texts of the main window.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Nothing to show: an empty footer text in the footer's own colour.
        /// </summary>
        internal const string Blank = "";
    }
}
