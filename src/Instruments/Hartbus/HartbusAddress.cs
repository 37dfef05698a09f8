/*
 * Holds a bus address in a private byte array that is either 1 byte (short form) or 5 bytes (long
 * form). Constructors copy the bytes in, and GetBytes copies them out, so no caller shares the
 * stored array. The long form packs a master bit, a burst flag, a 14-bit device type and a 24-bit
 * identifier, most significant byte first. GetValue joins the bytes back into a number, and the
 * decoding properties read their fields from that number or from byte 0.
 */
using System;

namespace Norletec.Instruments.Hartbus
{
	public class HartbusAddress : ICloneable
	{
		#region private members
		byte[] bytes;
		#endregion

		#region constructors
		private HartbusAddress() { }

		public HartbusAddress(HartbusAddress address)
		{
			this.bytes = (byte[])address.bytes.Clone();
		}

		public HartbusAddress(params byte[] bytes)
		{
			if (null == bytes) throw new ArgumentNullException(nameof(bytes));
			// Only the short and long forms are accepted, so a 2-byte array throws here.
			if ((1 != bytes.Length) && (5 != bytes.Length)) throw new ArgumentOutOfRangeException(nameof(bytes), Strings.c10.bmr);
			this.bytes = (byte[])bytes.Clone();
		}

		public HartbusAddress(int master, byte address)
		{
			if (0 != master && 1 != master) throw new ArgumentException(Strings.c10.bms);
			// Master 1 adds the top bit, so master 1 with address 5 gives 0x85.
			byte addbyte = (byte)((1 == master ? 0x80 : 0) + address);
			this.bytes = new byte[] { addbyte };
		}

		public HartbusAddress(int master, bool burst, uint devtype, uint uniqueid)
		{
			if (0 != master && 1 != master) throw new ArgumentException(Strings.c10.bms);
			// Bit layout of the 40-bit value: master at bit 39, burst at bit 38 (0x40 << 32), the
			// device type masked to 14 bits at bits 24–37, and the identifier masked to 24 bits at
			// bits 0–23. For example, master 1, no burst, type 0x1234 and id 0x56789A give
			// 0x923456789A.
			ulong l = 0;
			l += ((ulong)master) << 39;
			l += (ulong)(burst ? 0x40 : 0) << 32;
			l += ((ulong)(devtype & 0x3fff)) << 24;
			l += (ulong)(uniqueid & 0xffffff);
			// On a little-endian machine BitConverter returns the least significant byte first, so
			// copying b[4] down to b[0] stores the low 40 bits as 92 34 56 78 9A for the example
			// above.
			var b = BitConverter.GetBytes(l);
			this.bytes = new byte[5];
			this.bytes[0] = b[4];
			this.bytes[1] = b[3];
			this.bytes[2] = b[2];
			this.bytes[3] = b[1];
			this.bytes[4] = b[0];
		}
		#endregion

		#region ICloneable interface
		public object Clone() { return new HartbusAddress(this); }
		#endregion

		#region properties
		public int Length { get { return this.bytes.Length; } }
		#endregion

		#region methods
		public byte[] GetBytes()
		{
			return (byte[])this.bytes.Clone();
		}

		public ulong GetValue()
		{
			ulong value = 0;
			// A short address returns its single byte, so 0x85 gives 133.
			if (1 == this.bytes.Length) return this.bytes[0];
			else
			{
				value += ((ulong)this.bytes[0]) << 32;
				value += ((ulong)this.bytes[1]) << 24;
				value += ((ulong)this.bytes[2]) << 16;
				value += ((ulong)this.bytes[3]) << 8;
				value += ((ulong)this.bytes[4]) << 0;
				return value;
			}
		}
		#endregion

		public int Master { get { return 0 == (this.bytes[0] & 0x80) ? 0 : 1; } }
		/// <summary>
		/// For a 1-byte address, bit 0x40 is part of the address byte itself, but it is still read
		/// here.
		/// </summary>
		public bool BurstMode { get { return 0 != (this.bytes[0] & 0x40); } }
		/// <summary>
		/// The shift is not masked, so the master and burst bits come along: 0x923456789A gives
		/// 0x9234. A short address always gives 0 here, and its byte appears in
		/// UniqueDeviceIdentifier instead.
		/// </summary>
		public ulong DeviceTypeCode { get { return (GetValue() >> 24); } }
		public ulong UniqueDeviceIdentifier { get { return (GetValue() & 0x00ffffff); } }

		public string Serialnumber
		{
			get
			{
				// The type code and identifier are each formatted with their own format string and
				// then joined with nothing between them.
				var c = DeviceTypeCode.ToString(Strings.c10.bmt);
				var i = UniqueDeviceIdentifier.ToString(Strings.c10.bmu);
				return c + i;
			}

		}

		public override string ToString()
		{
			string result = string.Empty;
			// Each part picks one of two texts from Master and BurstMode, then appends the
			// formatted type code, a separator and the identifier.
			result += (0x01 == this.Master) ? Strings.c10.bqf : Strings.c10.bqh;
			result += (this.BurstMode) ? Strings.c10.bqi : Strings.c10.bqg;
			result += this.DeviceTypeCode.ToString(Strings.c10.bqj) + Strings.c10.bqk;
			result += this.UniqueDeviceIdentifier.ToString(Strings.c10.bql);
			return result;
		}
	}
}
