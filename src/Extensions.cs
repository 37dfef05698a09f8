using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Norletec
{
    /// <summary>
    /// Formats of dates, times and numbers as the program shows and stores them.
    /// </summary>
    public static class Extensions
    {
        public static string FormatAsIsoDate(this DateTime value) => value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        public static string FormatAsIsoTime(this DateTime value) => value.ToString("HH:mm:ss", CultureInfo.InvariantCulture);

        public static string FormatAsIsoDateTime(this DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        public static string FormatAsFilenamePart(this DateTime value) => value.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);

        public static string FormatAsIsoTimeFull(this TimeSpan value) => value.ToString(@"hh\:mm\:ss\.fff", CultureInfo.InvariantCulture);

        /// <summary>
        /// A number as the instrument writes it: plain decimal digits.
        /// </summary>
        public static string ToDeviceString(this uint value) => value.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Two hex digits a byte; white space between them is passed over.
        /// </summary>
        public static byte[] FromHexString(this string text)
        {
            string hex = new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return bytes;
        }

        public static string RemoveControlChars(this string text) => new string(text.Where(c => !char.IsControl(c)).ToArray());

        public static int ByteSizeUTF8(this string text) => text == null ? 0 : Encoding.UTF8.GetByteCount(text);
    }
}
