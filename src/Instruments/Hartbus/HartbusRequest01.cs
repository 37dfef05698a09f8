/*
 * Builds a long-frame primary request for command 0x01 with no expansion or data bytes.
 */
namespace Norletec.Instruments.Hartbus
{
    public class HartbusRequest01 : HartbusMessage
    {
        #region Constructors

        public HartbusRequest01(HartbusAddress address)
            : base(address, HartbusDelimiter.PrimaryStxLongFrame, null, 0x01, null) { }

        #endregion
    }
}
