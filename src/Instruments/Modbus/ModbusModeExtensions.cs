/*
 * Maps ModbusMode to a text constant and back. AdxParse undoes AdxFormat for Ascii and Rtu, and
 * any other value or text throws.
 */
using System;

namespace Norletec.Instruments.Modbus
{
	public static class ModbusModeExtensions
	{
		public static string AdxFormat(this ModbusMode value)
		{
			switch (value)
			{
				case ModbusMode.Ascii: return Strings.c10.evt;
				case ModbusMode.Rtu: return Strings.c10.evu;
				default: throw new Exception(Strings.c10.evv);
			}
		}

		public static ModbusMode AdxParse(string text)
		{
			// The string switch compares text exactly and case-sensitively, and a null text falls
			// to the default case and throws.
			switch (text)
			{
				case Strings.c10.evt: return ModbusMode.Ascii;
				case Strings.c10.evu: return ModbusMode.Rtu;
				default: throw new Exception(Strings.c10.evw);
			}
		}
	}
}
