/*
 * Fixed English message texts used by the instrument utility code.
 */
namespace Norletec.Instruments.Utility
{
    internal static class Resources
    {
        public const string Ok = "OK";
        public const string UnsupportedDatabits = "Only 7 or 8 data bits are supported.";
    }
}
