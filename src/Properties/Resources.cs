using System.Drawing;

namespace Norletec.Properties
{
    /// <summary>
    /// The program's own images. The art is not part of this source: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The splash screen's picture, of the splash screen's size.
        /// </summary>
        internal static Image ProgramSplashScreen => new Bitmap(500, 300);
    }
}
