using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Norletec.Instruments.Modbus
{
	/// <summary>
	/// One Modbus PDU with its slave address: function code and data, framed as RTU (CRC-16) or
	/// ASCII (':' hex LRC CR LF). Data values are big-endian.
	/// </summary>
	public class ModbusMessage
	{
		/// <summary>
		/// Input register 30001 is register address 0 on the wire.
		/// </summary>
		public const ushort Fct04RegOffset = 30001;

		#region constructor
		public ModbusMessage(byte slave, byte function, params byte[] data)
		{
			Slave = slave;
			Function = function;
			Data = new List<byte>(data);
		}
		#endregion

		#region properties
		public byte Slave { get; }
		public byte Function { get; }
		public List<byte> Data { get; }
		#endregion

		#region data
		/// <summary>
		/// The data grows with zeros up to the written word.
		/// </summary>
		public void SetDataUInt16(int index, ushort value)
		{
			while (Data.Count < index + 2) Data.Add(0);
			Data[index] = (byte)(value >> 8);
			Data[index + 1] = (byte)value;
		}

		public ushort GetDataUInt16(int index)
		{
			return (ushort)((Data[index] << 8) | Data[index + 1]);
		}

		public uint GetDataUInt32(int index)
		{
			return ((uint)GetDataUInt16(index) << 16) | GetDataUInt16(index + 2);
		}

		public float GetDataFloat(int index)
		{
			return BitConverter.ToSingle(BitConverter.GetBytes(GetDataUInt32(index)), 0);
		}

		/// <summary>
		/// NUL padding is removed.
		/// </summary>
		public string GetDataString(int index, int length)
		{
			return Encoding.ASCII.GetString(Data.ToArray(), index, length).TrimEnd('\0');
		}
		#endregion

		#region framing
		private List<byte> Pdu()
		{
			var bytes = new List<byte> { Slave, Function };
			bytes.AddRange(Data);
			return bytes;
		}

		/// <summary>
		/// CRC-16 (polynomial 0xA001, start 0xFFFF), sent low byte first.
		/// </summary>
		public static ushort Crc16(IEnumerable<byte> bytes)
		{
			ushort crc = 0xFFFF;
			foreach (byte b in bytes)
			{
				crc ^= b;
				for (int i = 0; i < 8; i++) crc = (ushort)((0 != (crc & 1)) ? (crc >> 1) ^ 0xA001 : crc >> 1);
			}
			return crc;
		}

		/// <summary>
		/// The two's complement of the byte sum.
		/// </summary>
		public static byte Lrc(IEnumerable<byte> bytes)
		{
			byte sum = 0;
			foreach (byte b in bytes) sum += b;
			return (byte)-sum;
		}

		public List<byte> ToRtuBytes()
		{
			var bytes = Pdu();
			ushort crc = Crc16(bytes);
			bytes.Add((byte)crc);
			bytes.Add((byte)(crc >> 8));
			return bytes;
		}

		public List<byte> ToAsciiBytes()
		{
			var bytes = Pdu();
			bytes.Add(Lrc(bytes));
			string text = ":" + string.Concat(bytes.Select(b => b.ToString("X2"))) + "\r\n";
			return Encoding.ASCII.GetBytes(text).ToList();
		}

		/// <summary>
		/// Null for a frame too short or with a wrong CRC.
		/// </summary>
		public static ModbusMessage FromRtuBytes(List<byte> bytes)
		{
			if (4 > bytes.Count) return null;
			int n = bytes.Count - 2;
			if (Crc16(bytes.Take(n)) != (bytes[n] | (bytes[n + 1] << 8))) return null;
			return new ModbusMessage(bytes[0], bytes[1], bytes.GetRange(2, n - 2).ToArray());
		}

		/// <summary>
		/// Null until ':' ... CR LF is there, and for a frame with bad hex or a wrong LRC.
		/// </summary>
		public static ModbusMessage FromAsciiBytes(List<byte> bytes)
		{
			string text = Encoding.ASCII.GetString(bytes.ToArray());
			int start = text.IndexOf(':');
			int end = (0 > start) ? -1 : text.IndexOf("\r\n", start, StringComparison.Ordinal);
			if (0 > end || 0 != (end - start - 1) % 2) return null;
			var frame = new List<byte>();
			for (int i = start + 1; i < end; i += 2)
			{
				if (!byte.TryParse(text.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byte b)) return null;
				frame.Add(b);
			}
			if (3 > frame.Count || 0 != Lrc(frame)) return null;
			return new ModbusMessage(frame[0], frame[1], frame.GetRange(2, frame.Count - 3).ToArray());
		}
		#endregion
	}
}
