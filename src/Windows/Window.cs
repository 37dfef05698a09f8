using System;
using System.Runtime.InteropServices;

namespace Norletec.Windows
{
    /// <summary>
    /// Calls on the system's windows.
    /// </summary>
    public static class Window
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flashes the window's caption and taskbar button count times; a negative count flashes
        /// until the window comes to the foreground. Where the system has no user32, as under
        /// Mono, nothing happens.
        /// </summary>
        public static void FlashWindow(IntPtr handle, int count)
        {
            var info = new FLASHWINFO
            {
                cbSize = (uint)Marshal.SizeOf(typeof(FLASHWINFO)),
                hwnd = handle,
                dwFlags = count < 0 ? FLASHW_ALL | FLASHW_TIMERNOFG : FLASHW_ALL,
                uCount = count < 0 ? uint.MaxValue : (uint)count,
            };
            try
            {
                FlashWindowEx(ref info);
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }
    }
}
