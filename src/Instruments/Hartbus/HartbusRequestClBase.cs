/*
 * HartbusRequestClBase builds requests for commands 40, 45 and 46, each carrying one big-endian
 * float in a 4-byte data field. HartbusResponseClBase reads the reply, with two status bytes at
 * data offsets 0 and 1 and the float at offsets 2 to 5.
 */
using System.Collections.Generic;

namespace Norletec.Instruments.Hartbus
{
    public class HartbusRequest40 : HartbusRequestClBase
    {
        #region Constructors

        public HartbusRequest40(HartbusAddress address) : base(address, 40) { }

        #endregion

        #region Methods

        /// <summary>
        /// Writes 0.0 into the float field; DisableClFix writes the given value instead.
        /// </summary>
        public void EnableClFix()
        {
            SetCurrent(0.0f);
        }

        public void DisableClFix(float current)
        {
            SetCurrent(current);
        }

        #endregion

    }

    public class HartbusRequest45 : HartbusRequestClBase
    {
        #region Constructors

        public HartbusRequest45(HartbusAddress address) : base(address, 45) { }

        #endregion

    }

    public class HartbusRequest46 : HartbusRequestClBase
    {
        #region Constructors

        public HartbusRequest46(HartbusAddress address) : base(address, 46) { }

        #endregion

    }

    public class HartbusRequestClBase : HartbusMessage
    {
        #region Constructors

        /// <summary>
        /// The 4-byte array starts zeroed, so a request whose float is never set sends 0.0.
        /// </summary>
        public HartbusRequestClBase(HartbusAddress address, byte command)
            : base(address, HartbusDelimiter.PrimaryStxLongFrame, null, command, new byte[4]) { }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the float big-endian into data bytes 0..3, which the constructor here gives as
        /// zeros.
        /// </summary>
        public void SetCurrent(float miamps)
        {
            SetDataFloat(0, miamps);
        }

        #endregion

    }

    public class HartbusResponseClBase : HartbusMessage
    {
        #region Constructors

        public HartbusResponseClBase(List<byte> bytes) : base(bytes) { }

        public HartbusResponseClBase(byte[] bytes) : base(bytes) { }

        #endregion

        #region Properties

        public byte CommandStatus { get { return GetData8(0); } }
        public byte DeviceStatus { get { return GetData8(1); } }
        /// <summary>
        /// Reads data bytes 2..5, so the reply needs at least 6 data bytes; shorter data throws
        /// IndexOutOfRangeException.
        /// </summary>
        public float Current { get { return GetDataFloat(2); } }

        #endregion

    }

}
