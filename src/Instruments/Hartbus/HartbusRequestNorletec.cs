/*
 * A request with a command and data chosen by the caller, and a response type that accepts any
 * frame the base parser accepts.
 */
using System.Collections.Generic;

namespace Norletec.Instruments.Hartbus
{
    public class HartbusRequestNorletec : HartbusMessage
    {
        #region Constructors

        public HartbusRequestNorletec(HartbusAddress address, byte command) : base(address, HartbusDelimiter.PrimaryStxLongFrame, null, command, null) { }

        public HartbusRequestNorletec(HartbusAddress address, byte command, byte[] data) : base(address, HartbusDelimiter.PrimaryStxLongFrame, null, command, data) { }

        /// <summary>
        /// Starts with empty data, then InitDataBytes replaces it with datasize zero bytes for the
        /// SetData methods to fill.
        /// </summary>
        public HartbusRequestNorletec(HartbusAddress address, byte command, int datasize) : base(address, HartbusDelimiter.PrimaryStxLongFrame, null, command, null)
        {
            InitDataBytes(datasize);
        }

        #endregion
    }

    public class HartbusResponseNorletec : HartbusMessage
    {
        #region Constructors

        public HartbusResponseNorletec(List<byte> bytes) : base(bytes) { }

        public HartbusResponseNorletec(byte[] bytes) : base(bytes) { }

        #endregion
    }
}
