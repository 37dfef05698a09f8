/*
 * Maps ModbusParity to a text constant and back. AdxParse undoes AdxFormat for None, Even and Odd,
 * and any other value or text throws.
 */
using System;

namespace Norletec.Instruments.Modbus
{
	public static class ModbusParityExtensions
	{
		public static string AdxFormat(this ModbusParity value)
		{
			switch (value)
			{
				case ModbusParity.None: return Strings.c10.dos;
				case ModbusParity.Even: return Strings.c10.bpu;
				case ModbusParity.Odd: return Strings.c10.bpv;
				default: throw new Exception(Strings.c10.bpw);
			}
		}

		public static ModbusParity AdxParse(string text)
		{
			// Matching is exact and case-sensitive, so a differently cased text or a null throws
			// through the default case instead of being parsed.
			switch (text)
			{
				case Strings.c10.dos: return ModbusParity.None;
				case Strings.c10.bpu: return ModbusParity.Even;
				case Strings.c10.bpv: return ModbusParity.Odd;
				default: throw new Exception(Strings.c10.bpx);
			}
		}
	}
}
