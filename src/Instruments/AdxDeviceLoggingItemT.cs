/*
 * Decodes fixed-size binary log records into measurement rows, and reads a 64-bit status word with
 * one description per bit from a device. A logging item takes its record from the owner's shared
 * _content byte list by record number. It splits the record into a 4-byte ident, an 8-byte tick
 * timestamp and a data block. It then walks the owner's parallel name, unit, type and divider
 * lists to turn that block into named values. The status class queries its device through
 * Owner.Transmit, and DescriptionsFromDevice must fill all 64 descriptions before
 * GetActiveDescriptions can map set bits to text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Norletec.Instruments
{
    /// <summary>
    /// One decoded log record. The owner supplies the record size, the field layout lists and the
    /// raw content, so an item cannot decode anything without it.
    /// </summary>
    public class AdxDeviceLoggingItemT
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly AdxDeviceLogging _owner;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private UInt32 _ident;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _timeStamp;

        private byte[] _data;

        private Measurement.MeasRow _values;

        internal AdxDeviceLoggingItemT(AdxDeviceLogging owner)
        {
            _owner = owner;
        }

        public AdxDeviceLogging Owner
        {
            get { return _owner; }
        }

        public UInt32 Ident
        {
            get { return _ident; }
            private set { _ident = value; }
        }

        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            private set { _timeStamp = value; }
        }

        /// <summary>
        /// 4 bytes for the UInt32 ident plus 8 for the Int64 tick count, matching the offsets
        /// FromBytes reads.
        /// </summary>
        public int HeadSize
        {
            get { return 4 + 8; }
        }

        public int DataSize
        {
            // Record size minus the header minus one trailing byte. For example, LogItemSize 32
            // gives 32 - 12 - 1 = 19 data bytes at offsets 12 to 30.
            get { return Owner.LogItemSize - HeadSize - 1; }
        }

        /// <summary>
        /// The index is a record number, not a byte offset, and record n starts at n * LogItemSize.
        /// With size 32 and 100 content bytes, index 2 covers bytes 64 to 95 and loads, while index
        /// 3 would need bytes up to 127 and returns false.
        /// </summary>
        public bool FromContent(int index)
        {
            if (0 > index)
                return false;
            int idx = index * Owner.LogItemSize;
            if (idx + Owner.LogItemSize > Owner._content.Count)
                return false;
            return FromBytes(Owner._content.GetRange(idx, Owner.LogItemSize));
        }

        /// <summary>
        /// Reads in the machine's byte order via BitConverter. The array needs at least LogItemSize
        /// bytes. This overload itself returns true; input that is too short throws from
        /// BitConverter or Array.Copy instead.
        /// </summary>
        public bool FromBytes(byte[] bytes)
        {
            Ident = BitConverter.ToUInt32(bytes, 0);
            // The stored Int64 is taken as a raw tick count in 100 ns units, and the result has
            // DateTimeKind.Unspecified.
            TimeStamp = new DateTime(BitConverter.ToInt64(bytes, 4));
            _data = new byte[DataSize];
            Array.Copy(bytes, HeadSize, _data, 0, _data.Length);
            byte chk = bytes[Owner.LogItemSize - 1];
            // Rebuilds the decoded values on every load, so reloading an item replaces its
            // previous row.
            _UpdateCollatedData();
            return true;
        }

        public bool FromBytes(List<byte> bytes)
        {
            return FromBytes(bytes.ToArray());
        }

        /// <summary>
        /// Fields lie back to back in the order of the owner's lists, and index advances by each
        /// source type's width. For example, uint8, float32 and int16 are read at offsets 0, 1 to 4
        /// and 5 to 6. All five lists are read with the same i, so each must be at least as long as
        /// LogItemNames. An unrecognised source type adds nothing and does not advance index.
        /// </summary>
        private void _UpdateCollatedData()
        {
            if (null == _data)
                return;
            _values = new Measurement.MeasRow(string.Format(HardCoded.AdxDeviceLoggingItemT.FormatOfIdent_1x, Ident));
            int index = 0;
            for (int i = 0; i < Owner.LogItemNames.Count; i++)
            {
                string name = Owner.LogItemNames[i];
                string unit = Owner.LogItemUnits[i];
                string st = Owner.LogItemSrcTypes[i];
                string dt = Owner.LogItemDstTypes[i];
                string divider = Owner.LogItemDividers[i];
                switch (st)
                {
                    case HardCoded.AdxDeviceLoggingItemT.SrcUint8:
                        _values.AddOrReplace(_ToMeasValue(_data[index++], name, unit, dt, divider));
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.SrcInt16:
                        _values.AddOrReplace(_ToMeasValue(BitConverter.ToInt16(_data, index), name, unit, dt, divider));
                        index += 2;
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.SrcUint16:
                        _values.AddOrReplace(_ToMeasValue(BitConverter.ToUInt16(_data, index), name, unit, dt, divider));
                        index += 2;
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.SrcInt32:
                        _values.AddOrReplace(_ToMeasValue(BitConverter.ToInt32(_data, index), name, unit, dt, divider));
                        index += 4;
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.SrcUint32:
                        _values.AddOrReplace(_ToMeasValue(BitConverter.ToUInt32(_data, index), name, unit, dt, divider));
                        index += 4;
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.SrcInt64:
                        _values.AddOrReplace(_ToMeasValue(BitConverter.ToInt64(_data, index), name, unit, dt, divider));
                        index += 8;
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.SrcUint64:
                        _values.AddOrReplace(_ToMeasValue(BitConverter.ToUInt64(_data, index), name, unit, dt, divider));
                        index += 8;
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.SrcFloat32:
                        _values.AddOrReplace(_ToMeasValue(BitConverter.ToSingle(_data, index), name, unit, dt, divider));
                        index += 4;
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.SrcFloat64:
                        _values.AddOrReplace(_ToMeasValue(BitConverter.ToDouble(_data, index), name, unit, dt, divider));
                        index += 8;
                        break;
                    // Here DstBool is matched against the source type: one byte is handed to
                    // _ToMeasValue, which then converts it by the destination type.
                    case HardCoded.AdxDeviceLoggingItemT.DstBool:
                        _values.AddOrReplace(_ToMeasValue(_data[index], name, unit, dt, divider));
                        index += 1;
                        break;
                    case HardCoded.AdxDeviceLoggingItemT.DstStr:
                        // Decodes every remaining data byte as UTF-8, so a string field takes the
                        // rest of the block. Index then advances by the decoded character count,
                        // and trailing NUL padding is trimmed from the value.
                        var val = System.Text.Encoding.UTF8.GetString(_data, index, DataSize - index);
                        index += val.Length;
                        _values.AddOrReplace(new Measurement.MeasValue(name, val.TrimEnd('\0'), unit, Measurement.States.Valid));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Converts a raw field by destination type, parsing the divider text on each call with the
        /// current culture. For Int64, raw 1234 with divider "100" gives 12 by truncating division,
        /// and divider "0" throws DivideByZeroException. For Float64, the same input gives 12.34.
        /// For bool, only a value of exactly 1 is true. Any other destination type passes raw
        /// through unchanged.
        /// </summary>
        private Measurement.MeasValue _ToMeasValue(object raw, string name, string unit, string dstType, string divider)
        {
            switch (dstType)
            {
                case HardCoded.AdxDeviceLoggingItemT.DstBitInt64:
                    Int64 rawInt = Convert.ToInt64(raw);
                    Int64 intDivider = Int64.Parse(divider);
                    return new Measurement.MeasValue(name, rawInt / intDivider, unit, Measurement.States.Valid);

                case HardCoded.AdxDeviceLoggingItemT.DstBitFloat64:
                    double rawFloat = Convert.ToDouble(raw);
                    double floatDivider = double.Parse(divider);
                    return new Measurement.MeasValue(name, rawFloat / floatDivider, unit, Measurement.States.Valid);

                case HardCoded.AdxDeviceLoggingItemT.DstBool:
                    bool isTrue = (1 == Convert.ToByte(raw));
                    return new Measurement.MeasValue(name, isTrue, Measurement.States.Valid);

                default:
                    return new Measurement.MeasValue(name, raw, unit, raw, raw, Measurement.States.Valid);
            }
        }

        /// <summary>
        /// Builds a fresh row on each read: the ident as a long, the formatted timestamp, then the
        /// decoded values merged in. Before any load, only ident 0 and DateTime.MinValue appear.
        /// </summary>
        public virtual Measurement.MeasRow AsMeasRow
        {
            get
            {
                var mrow = new Measurement.MeasRow(string.Format(HardCoded.AdxDeviceLoggingItemT.FormatOfIdent_1x, Ident));
                mrow.AddOrReplace(new Measurement.MeasValue(HardCoded.AdxDeviceLoggingItemT.RefId, (long)Ident, Measurement.States.Valid));
                mrow.AddOrReplace(new Measurement.MeasValue(HardCoded.AdxDeviceLoggingItemT.Timestamp, TimeStamp.FormatAsIsoDateTime(), Measurement.States.Valid));
                if (null != _values)
                    mrow.AddOrReplace(_values);
                return mrow;
            }
        }
    }

    /// <summary>
    /// The device's 64-bit status word, plus a description for each bit position.
    /// </summary>
    public class AdxDeviceStatus
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly AdxDevice _owner;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ulong _value;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<String> _descriptions;

        public const int MaxItems = 64;

        internal AdxDeviceStatus(AdxDevice owner)
        {
            _owner = owner;
            Descriptions = new List<string>();
        }

        public AdxDevice Owner
        {
            get { return _owner; }
        }

        public ulong Value
        {
            get { return _value; }
            private set { _value = value; }
        }

        public List<String> Descriptions
        {
            get { return _descriptions; }
            private set { _descriptions = value; }
        }

        public void FromDevice()
        {
            // The response parameter is hex text. On a little-endian machine, reversing the bytes
            // makes the first hex byte the most significant, so "0000000000000005" yields 5. The
            // parsed bytes must number at least eight.
            var response = Owner.Transmit(HardCoded.AdxDeviceStatus.CmdReadStatus, 1);
            var bytes = response.Parameter.FromHexString();
            Array.Reverse(bytes);
            Value = BitConverter.ToUInt64(bytes, 0);
        }

        public void DescriptionsFromDevice()
        {
            // Sends 64 requests, one per bit. Entries equal to ToBeDefined are stored as Unknown.
            // If Transmit throws partway through, the list is left partly filled.
            Descriptions.Clear();
            for (int i = 0; i < MaxItems; i++)
            {
                string response = Owner.Transmit(string.Format(HardCoded.AdxDeviceStatus.CmdReadStatusName_1x, i), 1).Parameter;
                string entry = (HardCoded.AdxDeviceStatus.ToBeDefined == response) ? HardCoded.AdxDeviceStatus.Unknown : response;
                Descriptions.Add(entry);
            }
        }

        public IEnumerable<string> GetActiveDescriptions()
        {
            // Fails unless DescriptionsFromDevice has stored exactly 64 entries; a fresh instance
            // has none.
            if (MaxItems != Descriptions.Count)
                throw new Exception(HardCoded.AdxDeviceStatus.ExDescMismatch);
            var retval = new List<string>();
            for (int bit = 0; bit < MaxItems; bit++)
            {
                // With Value 0x5, bits 0 and 2 pass the test. That yields two entries, each the
                // formatted bit number, the separator and the bit's description.
                ulong mask = (ulong)1 << bit;
                ulong result = mask & Value;
                if (0 == result) continue;
                string descr = Descriptions[bit];
                string formatted = bit.ToString(HardCoded.AdxDeviceStatus.FormatOfStatusBit_2) + HardCoded.AdxDeviceStatus.DescSeparator + descr;
                retval.Add(formatted);
            }
            return retval;
        }

        /// <summary>
        /// Value rendered through a format constant, while AsMeasValueShort below uses a second
        /// format.
        /// </summary>
        public Measurement.MeasValue AsMeasValue
        {
            get { return new Measurement.MeasValue(HardCoded.AdxDeviceStatus.AsMeasValueName, Value.ToString(HardCoded.AdxDeviceStatus.AsMeasValueFormat), Measurement.States.Valid); }
        }

        public Measurement.MeasValue AsMeasValueShort
        {
            get { return new Measurement.MeasValue(HardCoded.AdxDeviceStatus.AsMeasValueName, Value.ToString(HardCoded.AdxDeviceStatus.AsMeasValueFormatShort), Measurement.States.Valid); }
        }

        /// <summary>
        /// C# masks a ulong shift count to its low 6 bits. So position 64 tests bit 0, 65 tests bit
        /// 1, and negative positions also wrap into 0 to 63.
        /// </summary>
        public bool IsBitSet(int bit_position)
        {
            ulong shifted = (ulong)1 << bit_position;
            return (0 != (Value & shifted));
        }
    }
}
