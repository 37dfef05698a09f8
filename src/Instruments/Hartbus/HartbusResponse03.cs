/*
 * Reads a reply whose data holds two status bytes and a float at offset 2, then up to four groups
 * of a unit byte and a float, 5 bytes per group, starting at offset 6. Each property returns 0
 * instead of throwing when the data is too short for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norletec.Instruments.Hartbus
{
    public class HartbusResponse03 : HartbusMessage
    {
        #region Constructors

        public HartbusResponse03(List<byte> bytes) : base(bytes) { }

        public HartbusResponse03(byte[] bytes) : base(bytes) { }

        #endregion

        #region Properties

        public byte CommandStatus { get { return GetData8(0); } }
        public byte DeviceStatus { get { return GetData8(1); } }
        /// <summary>
        /// Example with DataLength 16: CurrentLoop (needs 6), the primary pair (needs 11) and the
        /// secondary pair (needs 16) read real bytes. The ternary and quaternary properties return
        /// 0, because they need 21 and 26.
        /// </summary>
        public float CurrentLoop { get { return (DataLength < 2 + 4) ? 0f : GetDataFloat(2); } }
        public byte PrimaryUnit { get { return (DataLength < 6 + 5) ? (byte)0 : GetData8(6); } }
        public float PrimaryValue { get { return (DataLength < 7 + 4) ? 0f : GetDataFloat(7); } }
        public byte SecondaryUnit { get { return (DataLength < 11 + 5) ? (byte)0 : GetData8(11); } }
        public float SecondaryValue { get { return (DataLength < 12 + 4) ? 0f : GetDataFloat(12); } }
        public byte TernaryUnit { get { return (DataLength < 16 + 5) ? (byte)0 : GetData8(16); } }
        public float TernaryValue { get { return (DataLength < 17 + 4) ? 0f : GetDataFloat(17); } }
        public byte QuaternaryUnit { get { return (DataLength < 21 + 5) ? (byte)0 : GetData8(21); } }
        public float QuaternaryValue { get { return (DataLength < 22 + 4) ? 0f : GetDataFloat(22); } }

        #endregion

        #region Methods

        /// <summary>
        /// Accepts only data lengths of 11, 16, 21 or 26 bytes (DataLength - 2 in {9, 14, 19, 24}).
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            int[] cmdlengths = { 9, 14, 19, 24 };
            valid &= cmdlengths.Contains(DataLength - 2);

            return valid;
        }

        #endregion
    }
}
