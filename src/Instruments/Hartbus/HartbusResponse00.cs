/*
 * Maps the fields of a parsed reply to fixed data offsets after the status bytes at 0 and 1, using
 * the big-endian accessors of HartbusMessage. The message is not checked until IsValid is called,
 * so reading a property past the end of short data throws.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norletec.Instruments.Hartbus
{
    public class HartbusResponse00 : HartbusMessage
    {
        #region Constructors

        public HartbusResponse00(List<byte> bytes) : base(bytes) { }

        public HartbusResponse00(byte[] bytes) : base(bytes) { }

        #endregion

        #region Properties

        public byte CommandStatus { get { return GetData8(0); } }
        public byte DeviceStatus { get { return GetData8(1); } }
        public byte MagicNumber { get { return GetData8(2); } }
        /// <summary>
        /// Reads a 16-bit big-endian value from offsets 3 and 4.
        /// </summary>
        public uint DeviceType { get { return GetData16(3); } }
        public byte RequiredPreambles { get { return GetData8(5); } }
        public byte HartProtocolRevision { get { return GetData8(6); } }
        public byte DeviceRevision { get { return GetData8(7); } }
        public byte SoftwareRevision { get { return GetData8(8); } }
        public byte HardwareRevision { get { return GetData8(9); } }
        public byte Flags { get { return GetData8(10); } }
        /// <summary>
        /// Reads a 24-bit big-endian value from offsets 11..13; bytes 0x00, 0x01 and 0x02 read as
        /// 258.
        /// </summary>
        public uint UniqueDeviceIdentifier { get { return GetData24(11); } }
        public byte TransmittedPreambles { get { return GetData8(14); } }
        public byte NumberDeviceVariables { get { return GetData8(15); } }
        public uint ConfigurationChangeCounter { get { return GetData16(16); } }
        public byte ExpandedStatus { get { return GetData8(18); } }
        public uint ManufacturerIdent { get { return GetData16(19); } }
        public uint DistributorIdent { get { return GetData16(21); } }
        /// <summary>
        /// Offset 23 is the last field, so reading every property needs the full 24 data bytes.
        /// </summary>
        public byte DeviceProfile { get { return GetData8(23); } }

        #endregion

        #region Methods

        /// <summary>
        /// The reply must carry exactly 24 data bytes, since 24 - 2 = 22, and offset 2 must hold
        /// 0xFE.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            int[] cmdlengths = { 22 };
            valid &= cmdlengths.Contains(DataLength - 2);

            valid &= (0xfe == MagicNumber);

            return valid;
        }

        #endregion
    }
}
