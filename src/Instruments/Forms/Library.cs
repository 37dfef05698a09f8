using Norletec.Instruments.Forms.Pages;

namespace Norletec.Instruments.Forms
{
    /// <summary>
    /// Start and end of the instrument pages: at the end the device they share is disconnected.
    /// </summary>
    public static class Library
    {
        public static void Initialize()
        {
        }

        public static void DeInitialize()
        {
            PageDeviceBase.ActiveDevice?.Disconnect();
        }
    }
}
