/*
 * Builds a long-frame primary request for command 0x03 with no expansion or data bytes.
 */
namespace Norletec.Instruments.Hartbus
{
    public class HartbusRequest03 : HartbusMessage
    {
        #region Constructors

        public HartbusRequest03(HartbusAddress address)
            : base(address, HartbusDelimiter.PrimaryStxLongFrame, null, 0x03, null) { }

        #endregion
    }
}
