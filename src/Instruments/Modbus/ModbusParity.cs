/*
 * Parity choices for a Modbus serial link: none, even or odd.
 */
namespace Norletec.Instruments.Modbus
{
	public enum ModbusParity { None, Even, Odd }
}
