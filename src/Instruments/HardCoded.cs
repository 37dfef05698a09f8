/*
 * Internal string constants of the instrument protocol, grouped by use: type codes and format
 * strings of logging items, and the commands, texts and number formats of device status.
 */
namespace Norletec.Instruments
{
    /// <summary>
    /// Fixed texts of the instrument protocol; the type names are switch labels.
    /// </summary>
    internal static class HardCoded
    {
        internal static class AdxDeviceLoggingItemT
        {
            public const string SrcUint8 = "u8";
            public const string SrcInt16 = "i16";
            public const string SrcUint16 = "u16";
            public const string SrcInt32 = "i32";
            public const string SrcUint32 = "u32";
            public const string SrcInt64 = "i64";
            public const string SrcUint64 = "u64";
            public const string SrcFloat32 = "f32";
            public const string SrcFloat64 = "f64";
            public const string DstBool = "bool";
            public const string DstStr = "str";
            public const string DstBitInt64 = "int";
            public const string DstBitFloat64 = "float";
            /// <summary>
            /// X8 writes the identifier as eight upper-case hex digits with leading zeros: 255
            /// gives "Log 000000FF".
            /// </summary>
            public const string FormatOfIdent_1x = "Log {0:X8}";
            public const string RefId = "RefId";
            public const string Timestamp = "Timestamp";
        }

        internal static class AdxDeviceStatus
        {
            public const string CmdReadStatus = "sys.status";
            /// <summary>
            /// The index goes between the brackets: 3 gives "sys.statusname[3]".
            /// </summary>
            public const string CmdReadStatusName_1x = "sys.statusname[{0}]";
            public const string ToBeDefined = "tbd";
            public const string Unknown = "unknown";
            public const string ExDescMismatch = "The status descriptions are not read from the device.";
            /// <summary>
            /// Pads to at least two digits: 5 gives "05", while 12 stays "12".
            /// </summary>
            public const string FormatOfStatusBit_2 = "D2";
            public const string DescSeparator = ": ";
            public const string AsMeasValueName = "Status";
            /// <summary>
            /// X16 writes a 64-bit value as all sixteen hex digits; the short form X drops leading
            /// zeros, so 0x1F gives "1F".
            /// </summary>
            public const string AsMeasValueFormat = "X16";
            public const string AsMeasValueFormatShort = "X";
        }
    }
}
