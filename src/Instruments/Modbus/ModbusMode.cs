/*
 * Selects which Modbus frame format is used: ASCII text or binary RTU.
 */
namespace Norletec.Instruments.Modbus
{
	public enum ModbusMode { Ascii, Rtu }
}
