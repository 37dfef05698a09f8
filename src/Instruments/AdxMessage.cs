using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using App.Strings;

namespace Norletec.Instruments
{
    /// <summary>
    /// One request or reply. A request is "name" or "name=value"; a reply is "name=result", or
    /// "!name=error text" when the instrument refuses the request. On the wire it is framed as
    /// STX, address, space, text, ETX.
    /// </summary>
    public class AdxMessage
    {
        private const byte Stx = 0x02;
        private const byte Etx = 0x03;

        public AdxMessage() : this(string.Empty) { }

        public AdxMessage(string complete)
        {
            Complete = complete;
        }

        public AdxAddress Address { get; set; } = AdxAddress.Default;

        public string Complete { get; }

        public bool IsError => Complete.StartsWith(StringTable.DevErrorMark);

        /// <summary>
        /// The text before the first '=', without the error mark.
        /// </summary>
        public string Name
        {
            get
            {
                string text = IsError ? Complete.Substring(StringTable.DevErrorMark.Length) : Complete;
                int i = text.IndexOf(StringTable.DevParameterSeparator);
                return i < 0 ? text : text.Substring(0, i);
            }
        }

        /// <summary>
        /// The text after the first '=', empty when there is none.
        /// </summary>
        public string Parameter
        {
            get
            {
                int i = Complete.IndexOf(StringTable.DevParameterSeparator);
                return i < 0 ? string.Empty : Complete.Substring(i + 1);
            }
        }

        public IReadOnlyList<string> ParameterAsStringList => Parameter.Split(StringTable.DevListSeparator);

        public long ParameterAsLong => long.Parse(Parameter, CultureInfo.InvariantCulture);

        public List<byte> ByteSerialize()
        {
            var bytes = new List<byte> { Stx };
            bytes.AddRange(Encoding.UTF8.GetBytes(Address.IpString + StringTable.DevAddressSeparator + Complete));
            bytes.Add(Etx);
            return bytes;
        }

        /// <summary>
        /// The first whole frame in the bytes, or null while there is none.
        /// </summary>
        public static AdxMessage ByteDeserialize(IList<byte> bytes)
        {
            int start = bytes.IndexOf(Stx);
            if (start < 0) return null;
            int end = bytes.Skip(start).ToList().IndexOf(Etx);
            if (end < 0) return null;
            string text = Encoding.UTF8.GetString(bytes.Skip(start + 1).Take(end - 1).ToArray());
            int space = text.IndexOf(StringTable.DevAddressSeparator);
            if (space < 0 || !AdxAddress.TryParse(text.Substring(0, space), out AdxAddress address)) return null;
            return new AdxMessage(text.Substring(space + 1)) { Address = address };
        }

        public override string ToString() => Complete;
    }

    /// <summary>
    /// The address of an instrument on its port, written as four numbers "a.b.c.d".
    /// </summary>
    public struct AdxAddress
    {
        public static readonly AdxAddress Default = new AdxAddress(0);

        private readonly uint value;

        public AdxAddress(uint value)
        {
            this.value = value;
        }

        public string IpString => string.Join(".", Enumerable.Reverse(BitConverter.GetBytes(value)));

        public static bool TryParse(string text, out AdxAddress address)
        {
            address = Default;
            string[] parts = (text ?? string.Empty).Split('.');
            if (parts.Length != 4) return false;
            uint value = 0;
            foreach (string part in parts)
            {
                if (!byte.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out byte b)) return false;
                value = (value << 8) | b;
            }
            address = new AdxAddress(value);
            return true;
        }

        public override string ToString() => IpString;
    }
}
