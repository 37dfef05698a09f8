/*
 * Reads a reply whose data holds two status bytes, a unit byte at offset 2 and a big-endian float
 * at offsets 3 to 6.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norletec.Instruments.Hartbus
{
    public class HartbusResponse01 : HartbusMessage
    {
        #region Constructors

        public HartbusResponse01(List<byte> bytes) : base(bytes) { }

        public HartbusResponse01(byte[] bytes) : base(bytes) { }

        #endregion

        #region Properties

        public byte CommandStatus { get { return GetData8(0); } }
        public byte DeviceStatus { get { return GetData8(1); } }
        public byte PrimaryUnit { get { return GetData8(2); } }
        /// <summary>
        /// Reads offsets 3..6, which end the 7-byte data; shorter data throws.
        /// </summary>
        public float PrimaryValue { get { return GetDataFloat(3); } }

        #endregion

        #region Methods

        /// <summary>
        /// Accepts only DataLength - 2 == 5, so DataLength must be 7.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            int[] cmdlengths = { 7 - 2 };
            valid &= cmdlengths.Contains(DataLength - 2);

            return valid;
        }

        #endregion
    }
}
