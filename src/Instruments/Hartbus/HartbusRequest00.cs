/*
 * Builds a request to short address 0 with the master bit set, using a short-frame delimiter.
 */
namespace Norletec.Instruments.Hartbus
{
	public class HartbusRequest00 : HartbusMessage
	{
		#region constructor
		public HartbusRequest00()
			: base(new HartbusAddress(1, 0), HartbusDelimiter.PrimaryStxShortFrame, null, 0, null)
		{ }
		#endregion
	}
}
