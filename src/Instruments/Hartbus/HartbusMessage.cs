/*
 * Represents one HART frame and converts it to and from bytes: preambles, delimiter, address,
 * optional expansion bytes, command, byte count, data and checksum. The part-wise constructor
 * builds a frame for sending, and GetBytes serializes it. The list constructor parses a received
 * frame and checks it, and the typed request and response classes derive from this class. Data can
 * later be resized with InitDataBytes and accessed by offset through big-endian helpers for 8, 16
 * and 24-bit integers, floats and ASCII text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Norletec.Instruments.Hartbus
{
    public class HartbusMessage
    {
        //
        // https://en.wikipedia.org/wiki/Highway_Addressable_Remote_Transducer_Protocol
        //

        #region Constructors & Destructor

        protected internal HartbusMessage()
        {
        }

        /// <summary>
        /// Null expansion or data are treated as empty, and more than 3 expansion bytes throw. Both
        /// arrays are copied, so later changes by the caller do not reach the message. The
        /// delimiter's ExpansionCount and AddressLength are then set from the actual content, so
        /// the header matches what GetBytes writes.
        /// </summary>
        public HartbusMessage(HartbusAddress address, HartbusDelimiter delimiter, byte[] expansion, byte command, byte[] data)
        {
            if (null == expansion) expansion = new byte[0];
            if (null == data) data = new byte[0];
            if (3 < expansion.Length) throw new ArgumentException(Norletec.Strings.NorletecResources.Error_TooManyExpansionBytes);
            _Address = new HartbusAddress(address);
            _Command = command;
            _ExpansionBytes = (byte[])expansion.Clone();
            _DataBytes = (byte[])data.Clone();

            _Delimiter = new HartbusDelimiter(delimiter);
            _Delimiter.ExpansionCount = _ExpansionBytes.Length;
            _Delimiter.AddressLength = address.Length;
        }

        public HartbusMessage(List<byte> bytes)
        {
            if (null == bytes)
            {
                throw new ArgumentNullException(Norletec.Strings.NorletecResources.Name_Bytes);
            }
            if (10 > bytes.Count) // max preamble + min start(1) + min address(1) + min command(1) + data length(1) + checksum(1)
            {
                throw new ArgumentException(Norletec.Strings.NorletecResources.Error_MessageTooShort, Norletec.Strings.NorletecResources.Name_Bytes);
            }
            //
            // count leading preambles first
            //
            int leadingpreambles = 0;
            while (0xFF == bytes[leadingpreambles]) leadingpreambles++;
            // At least 5 leading 0xFF bytes are required; a frame with only 4 is rejected even if
            // everything else is correct.
            if (5 > leadingpreambles)
            {
                throw new ArgumentException(Norletec.Strings.NorletecResources.Error_TooFewPreambles, Norletec.Strings.NorletecResources.Name_Bytes);
            }

            //
            // determine indexes
            //
            int index = leadingpreambles;
            int indexdelimiter = index;
            byte delimiter = bytes[indexdelimiter];
            int offsetaddresses = indexdelimiter + 1;
            // Bit 7 of the delimiter picks the address size: set means a 5-byte address, clear
            // means a 1-byte address. Bits 5 and 6 give the expansion count. Example with 5
            // preambles and delimiter 0x86: the address is at 6..10, (0x86 & 0x60) >> 5 gives 0
            // expansion bytes, the command is at 11, the byte count at 12 and the data starts at
            // 13.
            int lengthaddresses = (0 == (delimiter & 0x80)) ? 1 : 5;
            int offsetexpansion = offsetaddresses + lengthaddresses;
            int lengthexpansion = (delimiter & 0x60) >> 5;
            int offsetcommand = offsetexpansion + lengthexpansion;
            int offsetdatalength = offsetcommand + 1;
            int offsetdata = offsetdatalength + 1;
            byte datalength = bytes[offsetdatalength];
            // The last byte of the list is always taken as the checksum, wherever the byte count
            // says the data ends.
            int offsetchecksum = bytes.Count - 1;
            //
            // start with checksum
            //
            byte checksum = bytes[offsetchecksum];
            List<byte> msg = bytes.GetRange(leadingpreambles, (bytes.Count - leadingpreambles - 1)); // without checksum & preambles
            // The checksum covers everything from the delimiter up to, but not including, the last
            // byte, so the preambles do not affect it.
            byte requiredchecksum = CalcChecksum(msg, 0, msg.Count);
            if (checksum != requiredchecksum)
            {
                throw new ArgumentException(Norletec.Strings.NorletecResources.Error_ChecksumExpected + requiredchecksum.ToString() + Norletec.Strings.NorletecResources.Error_ChecksumReceived + checksum.ToString());
            }
            //
            // get delimiter and address
            //
            byte[] addressesbuffer = bytes.GetRange(offsetaddresses, lengthaddresses).ToArray();
            //
            var parseddelimiter = new HartbusDelimiter(delimiter);
            var address = new HartbusAddress(addressesbuffer);
            //
            byte[] expansionbuffer = (0 == lengthexpansion) ? null : bytes.GetRange(offsetexpansion, lengthexpansion).ToArray();
            byte command = bytes[offsetcommand];
            // List.GetRange throws ArgumentException when the byte count points past the end of
            // the list, so a truncated frame fails here.
            byte[] databuffer = (0 == datalength) ? null : bytes.GetRange(offsetdata, datalength).ToArray();
            //
            if (null == expansionbuffer) expansionbuffer = new byte[0];
            if (null == databuffer) databuffer = new byte[0];
            if (3 < expansionbuffer.Length) throw new ArgumentException(Norletec.Strings.NorletecResources.Error_TooManyExpansionBytes);

            _Address = new HartbusAddress(address);
            _Command = command;
            _ExpansionBytes = (byte[])expansionbuffer.Clone();
            _DataBytes = (byte[])databuffer.Clone();
            // Any reply with nonzero command status or device status is rejected here, so
            // subclasses only ever see zero status bytes. A request (frame type 2, STX) carries
            // no status bytes, so its data is taken as it is.
            bool reply = 2 != (delimiter & 0x07);
            if (reply && _DataBytes[0] != 0) throw new ArgumentException(Norletec.Strings.NorletecResources.Error_CommandStatus + _DataBytes[0].ToString());
            if (reply && _DataBytes[1] != 0) throw new ArgumentException(Norletec.Strings.NorletecResources.Error_DeviceStatus + _DataBytes[1].ToString());

            _Delimiter = new HartbusDelimiter(parseddelimiter);
            _Delimiter.ExpansionCount = _ExpansionBytes.Length;
            _Delimiter.AddressLength = address.Length;
        }

        public HartbusMessage(byte[] bytes)
            : this(new List<byte>(bytes))
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Data and Expansion return copies, so editing the returned arrays does not change the
        /// message; the SetData methods change it.
        /// </summary>
        public HartbusDelimiter Delimiter { get { return (HartbusDelimiter)_Delimiter.Clone(); } }
        public byte Command { get { return _Command; } }
        public HartbusAddress Address { get { return _Address; } }
        public byte[] Data { get { return (byte[])_DataBytes.Clone(); } }
        public int DataLength { get { return _DataBytes.Length; } }
        public byte[] Expansion { get { return (byte[])_ExpansionBytes.Clone(); } }
        public int ExpansionLength { get { return _ExpansionBytes.Length; } }

        #endregion

        #region Class Objects

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private HartbusDelimiter _Delimiter;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte _Command;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private HartbusAddress _Address;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _DataBytes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _ExpansionBytes;

        #endregion

        #region Methods

        /// <summary>
        /// XORs length bytes starting at offset. For example, 0x82, 0x01 and 0x00 give 0x83, and an
        /// empty range gives 0.
        /// </summary>
        public static byte CalcChecksum(List<byte> buffer, int offset, int length)
        {
            byte checksum = 0;
            for (int i = offset; i < offset + length; i++) checksum ^= buffer[i];
            return checksum;
        }

        /// <summary>
        /// Writes 5 preambles, then the fields in frame order, and appends the XOR checksum of
        /// everything from index 5 on. The byte count is cast to byte, so only its low 8 bits are
        /// written: 300 data bytes would be announced as 44.
        /// </summary>
        public byte[] GetBytes()
        {
            List<byte> buffer = new List<byte>();
            byte[] preambles = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            buffer.AddRange(preambles);
            buffer.Add((byte)_Delimiter);
            buffer.AddRange(_Address.GetBytes());
            buffer.AddRange(_ExpansionBytes);
            buffer.Add(_Command);
            buffer.Add((byte)((null == _DataBytes) ? 0 : _DataBytes.Length));
            buffer.AddRange(_DataBytes);

            byte checksum = CalcChecksum(buffer, 5, buffer.Count - 5);
            buffer.Add(checksum);
            return buffer.ToArray();
        }

        public static HartbusMessage Parse(List<byte> bytes)
        {
            return new HartbusMessage(bytes);
        }

        public static HartbusMessage Parse(byte[] bytes)
        {
            List<byte> list = new List<byte>();
            list.AddRange(bytes);
            return Parse(list);
        }

        /// <summary>
        /// The base class accepts any message. The response classes override this to check length
        /// and content after parsing.
        /// </summary>
        public virtual bool IsValid() { return true; }

        /// <summary>
        /// Replaces the data with a new zero-filled array of the given length, discarding the
        /// previous data.
        /// </summary>
        public void InitDataBytes(int requiredlength)
        {
            _DataBytes = new byte[requiredlength];
            _DataBytes.Initialize();
        }

        public byte GetData8(int index)
        {
            return _DataBytes[index]; 
        }

        public void SetData8(int index, byte value)
        {
            _DataBytes[index] = value;
        }

        /// <summary>
        /// Reads two bytes big-endian: 0x12 at index and 0x34 after it give 0x1234, which is 4660.
        /// </summary>
        public UInt32 GetData16(int index)
        {
            UInt32 value = 0;
            value += (UInt32)(_DataBytes[index] << 8);
            value += (UInt32)(_DataBytes[index + 1]);
            return value;
        }

        /// <summary>
        /// BitConverter.GetBytes returns bytes in host order. On a little-endian host bytes[0] is
        /// the low byte, so this writes the low 16 bits big-endian and drops the upper 16.
        /// </summary>
        public void SetData16(int index, UInt32 value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            _DataBytes[index] = bytes[1];
            _DataBytes[index + 1] = bytes[0];
        }

        /// <summary>
        /// Big-endian 24-bit read: 0x01, 0x02 and 0x03 give 0x010203, which is 66051.
        /// </summary>
        public UInt32 GetData24(int index)
        {
            UInt32 value = 0;
            value += (UInt32)(_DataBytes[index] << 16);
            value += (UInt32)(_DataBytes[index + 1] << 8);
            value += (UInt32)(_DataBytes[index + 2]);
            return value;
        }

        public void SetData24(int index, UInt32 value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            _DataBytes[index] = bytes[2];
            _DataBytes[index + 1] = bytes[1];
            _DataBytes[index + 2] = bytes[0];
        }

        /// <summary>
        /// The float is stored big-endian and reversed before BitConverter reads it in host order.
        /// On a little-endian host, 0x3F 0x80 0x00 0x00 gives 1.0f.
        /// </summary>
        public float GetDataFloat(int index)
        {
            byte[] bytes = new byte[4];
            bytes[0] = _DataBytes[index + 3];
            bytes[1] = _DataBytes[index + 2];
            bytes[2] = _DataBytes[index + 1];
            bytes[3] = _DataBytes[index + 0];
            return BitConverter.ToSingle(bytes, 0);
        }

        public void SetDataFloat(int index, float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            _DataBytes[index] = bytes[3];
            _DataBytes[index + 1] = bytes[2];
            _DataBytes[index + 2] = bytes[1];
            _DataBytes[index + 3] = bytes[0];
        }

        /// <summary>
        /// Trims NUL characters from both ends, so zero-padded fields come back without the
        /// padding.
        /// </summary>
        public string GetDataAscii(int index, int length)
        {
            return System.Text.Encoding.ASCII.GetString(_DataBytes, index, length).Trim('\0');
        }

        /// <summary>
        /// Copies the ASCII bytes without padding or truncation. A string that runs past the end of
        /// the data array throws.
        /// </summary>
        public void SetDataAscii(int index, string value)
        {
            System.Text.Encoding.ASCII.GetBytes(value).CopyTo(_DataBytes, index);
        }

        /// <summary>
        /// Returns a new reversed array and leaves the input unchanged.
        /// </summary>
        public static byte[] ReverseBytes(byte[] data)
        {
            return Enumerable.Reverse(data).ToArray();
        }

        #endregion        
    }
}
