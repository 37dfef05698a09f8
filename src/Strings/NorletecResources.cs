/*
 * Error and message texts for instrument channels and protocols; several of them are fragments
 * that are joined with a name or a value, as their leading and trailing spaces show.
 */
namespace Norletec.Strings
{
    /// <summary>
    /// Message texts of the instrument channels and protocols.
    /// </summary>
    public static class NorletecResources
    {
        /// <summary>
        /// The trailing space lets the channel name be appended directly.
        /// </summary>
        public const string Error_CannotOpenChannel = "Cannot open the channel ";
        public const string Error_CommunicationChannelCannotbeRead = "Cannot read the communication channel ";
        /// <summary>
        /// A format string: {0} is filled with the channel and {1} with the fault text.
        /// </summary>
        public const string Error_CommunicationChannelFaulty_MM = "The communication channel {0} is faulty: {1}";
        public const string Error_InvalidDatabits = "Only 7 or 8 data bits are supported.";
        /// <summary>
        /// The leading space means this text follows a name, for example "COM3 is not open."
        /// </summary>
        public const string Error_PortNotOpen = " is not open.";
        public const string Error_NoAdxPort = "No ADX port found.";
        /// <summary>
        /// The leading space lets this text be appended to another message.
        /// </summary>
        public const string Error_ForDeviceCommunication = " for the device communication.";
        public const string Error_TooManyExpansionBytes = "Too many expansion bytes.";
        public const string Error_MessageTooShort = "The message is too short.";
        public const string Error_TooFewPreambles = "Too few preambles.";
        /// <summary>
        /// This text is used with the next one, for example "Checksum expected 3A, checksum
        /// received 3B".
        /// </summary>
        public const string Error_ChecksumExpected = "Checksum expected ";
        public const string Error_ChecksumReceived = ", checksum received ";
        public const string Error_CommandStatus = "Command status ";
        public const string Error_DeviceStatus = "Device status ";
        /// <summary>
        /// A unit word for byte counts, written without spaces.
        /// </summary>
        public const string Name_Bytes = "bytes";
    }
}
