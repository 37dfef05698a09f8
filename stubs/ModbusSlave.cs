// Stand-in for a Modbus slave at the far end of a simulated FTDI port (see FTD2XX.cs): RTU or
// ASCII framing, serves the input registers it holds to function 04, echoes function 08
// sub-function 0 and answers anything else with an exception.
using System.Collections.Generic;
using System.Linq;
using Norletec.Instruments.Modbus;

namespace Norletec.Instruments.Drivers
{
	public class ModbusSlave : FTD2XX.IFarEnd
	{
		private readonly byte address;
		private readonly ModbusMode mode;
		private readonly Dictionary<ushort, ushort> inputRegisters = new Dictionary<ushort, ushort>();
		private readonly List<byte> received = new List<byte>();

		public ModbusSlave(byte address, ModbusMode mode)
		{
			this.address = address;
			this.mode = mode;
		}

		/// <summary>
		/// Holds the bytes (big-endian, padded with 0) in the input registers from the wire address on.
		/// </summary>
		public void Hold(ushort register, params byte[] bytes)
		{
			for (int i = 0; i < bytes.Length; i += 2)
				inputRegisters[(ushort)(register + i / 2)] = (ushort)((bytes[i] << 8) | (i + 1 < bytes.Length ? bytes[i + 1] : 0));
		}

		public byte[] Receive(byte[] bytes)
		{
			received.AddRange(bytes);
			var rx = ModbusMode.Rtu == mode ? ModbusMessage.FromRtuBytes(received) : ModbusMessage.FromAsciiBytes(received);
			if (null == rx) return new byte[0];
			received.Clear();
			if (address != rx.Slave) return new byte[0];
			var tx = Answer(rx);
			return (ModbusMode.Rtu == mode ? tx.ToRtuBytes() : tx.ToAsciiBytes()).ToArray();
		}

		private ModbusMessage Answer(ModbusMessage rx)
		{
			if (0x04 == rx.Function && 4 == rx.Data.Count)
			{
				ushort start = rx.GetDataUInt16(0), count = rx.GetDataUInt16(2);
				if (0 == count || 125 < count) return new ModbusMessage(address, 0x84, 0x03);
				var tx = new ModbusMessage(address, 0x04, (byte)(2 * count));
				for (int i = 0; i < count; i++)
				{
					if (!inputRegisters.TryGetValue((ushort)(start + i), out ushort value)) return new ModbusMessage(address, 0x84, 0x02);
					tx.SetDataUInt16(1 + 2 * i, value);
				}
				return tx;
			}
			if (0x08 == rx.Function && 4 == rx.Data.Count && 0 == rx.GetDataUInt16(0)) return new ModbusMessage(address, 0x08, rx.Data.ToArray());
			return new ModbusMessage(address, (byte)(0x80 | rx.Function), 0x01);
		}
	}
}
