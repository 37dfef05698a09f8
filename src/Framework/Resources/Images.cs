using System.Drawing;

namespace Norletec.Framework.Resources
{
    /// <summary>
    /// The program's images. The art is not part of this source: each is a blank placeholder of
    /// the size its name gives.
    /// </summary>
    public static class Images
    {
        public static Image MenuPanel_Open_transparent__FFFFFF_32 => new Bitmap(32, 32);

        public static Image Norletec_Logo_005_transparent__FFFFFF_24 => new Bitmap(24, 24);

        public static Image Norletec_Logo_Text_005_transparent__3070B0_32 => new Bitmap(32, 32);
    }
}
