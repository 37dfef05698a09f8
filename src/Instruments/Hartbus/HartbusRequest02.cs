/*
 * Builds a long-frame primary request for command 0x02 with no expansion or data bytes.
 */
namespace Norletec.Instruments.Hartbus
{
    public class HartbusRequest02 : HartbusMessage
    {
        #region Constructors

        public HartbusRequest02(HartbusAddress address)
            : base(address, HartbusDelimiter.PrimaryStxLongFrame, null, 0x02, null) { }

        #endregion
    }
}
