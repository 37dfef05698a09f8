/*
 * Holds one frame delimiter byte and reads or writes its bit fields in place; the copy constructor
 * and Clone duplicate the byte, and an explicit cast returns it.
 */
using System;

namespace Norletec.Instruments.Hartbus
{
    /// <summary>
    /// The start byte of a frame: bit 7 long address, bits 5..6 expansion count, bits 0..2 frame
    /// type (2 = STX, master to slave).
    /// </summary>
    public class HartbusDelimiter : ICloneable
    {
        #region Constructors & Destructor

        public HartbusDelimiter(byte value)
        {
            _Value = value;
        }

        public HartbusDelimiter(HartbusDelimiter delimiter)
            : this(delimiter._Value)
        { }

        #endregion

        #region Class Objects

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte _Value;

        #endregion

        #region Properties

        /// <summary>
        /// Each get returns a new instance, so changing one never alters another.
        /// </summary>
        public static HartbusDelimiter PrimaryStxShortFrame { get { return new HartbusDelimiter(0x02); } }
        public static HartbusDelimiter PrimaryStxLongFrame { get { return new HartbusDelimiter(0x82); } }

        public int ExpansionCount
        {
            get { return (_Value & 0x60) >> 5; }
            // Keeps only the two low bits of the value, so 5 becomes 1; on 0x02 a count of 3 gives
            // 0x62.
            set { _Value = (byte)((_Value & ~0x60) | ((value & 0x03) << 5)); }
        }

        public int AddressLength
        {
            get { return (0 == (_Value & 0x80)) ? 1 : 5; }
            // Any length but 5 clears bit 7, so 1, 3 or 0 all select the one-byte address.
            set { _Value = (byte)((5 == value) ? (_Value | 0x80) : (_Value & ~0x80)); }
        }

        #endregion

        #region Methods

        public object Clone() { return new HartbusDelimiter(this); }

        public static explicit operator byte(HartbusDelimiter delimiter) { return delimiter._Value; }

        #endregion
    }
}
