using System.Collections.Generic;
using System.Linq;

namespace Norletec.Instruments.Communication
{
    /// <summary>
    /// A byte channel to an instrument: a serial port (Com) or an FTDI USB port (Usb).
    /// </summary>
    public abstract class Channel
    {
        public enum ChannelTypes { Com, Usb }

        protected Channel(string portname, uint baudrate, uint databits)
        {
            PortName = portname;
            PortBaudrate = baudrate;
            PortDatabits = databits;
        }

        /// <summary>
        /// The channel for a port name: an FTDI port when the driver lists the name, a serial port
        /// otherwise.
        /// </summary>
        internal static Channel Create(string portname, uint baudrate, uint databits)
        {
            if (FtdiChannel.GetPortnames().Contains(portname)) return new FtdiChannel(portname, baudrate, databits);
            return new UartChannel(portname, baudrate, databits);
        }

        /// <summary>
        /// The FTDI ports first, then the serial ports.
        /// </summary>
        public static IReadOnlyList<string> GetPortNames()
        {
            var names = new List<string>(FtdiChannel.GetPortnames());
            names.AddRange(UartChannel.GetAvailablePorts());
            return names;
        }

        public ChannelTypes PortType { get; protected set; }
        public string PortName { get; }
        public uint PortBaudrate { get; }
        public uint PortDatabits { get; }
        public int TxBufferSize { get; } = 4096;
        public int RxBufferSize { get; } = 4096;

        public abstract string PortAdapter { get; protected set; }
        public abstract bool IsOpen { get; }
        public abstract void Open();
        public abstract void Close();
        public abstract void ClearBuffers();
        public abstract bool WriteByte(byte value);
        public abstract bool WriteBytes(List<byte> values);
        public abstract bool ReadByte(out byte value);
        public abstract bool ReadBytes(out List<byte> values);
    }
}
