/*
 * Reads a reply holding two status bytes and two big-endian floats, at data offsets 2..5 and 6..9.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norletec.Instruments.Hartbus
{
    public class HartbusResponse02 : HartbusMessage
    {
        #region Constructors

        public HartbusResponse02(List<byte> bytes) : base(bytes) { }

        public HartbusResponse02(byte[] bytes) : base(bytes) { }

        #endregion

        #region Properties

        public byte CommandStatus { get { return GetData8(0); } }
        public byte DeviceStatus { get { return GetData8(1); } }
        public float CurrentLoop { get { return GetDataFloat(2); } }
        /// <summary>
        /// The second float starts 4 bytes after the first, at offset 6, and ends at offset 9 of
        /// the 10-byte data.
        /// </summary>
        public float Percentage { get { return GetDataFloat(2 + 4); } }

        #endregion

        #region Methods

        /// <summary>
        /// Accepts only DataLength - 2 == 8, so DataLength must be 10.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            int[] cmdlengths = { 10 - 2 };
            valid &= cmdlengths.Contains(DataLength - 2);

            return valid;
        }

        #endregion
    }
}
