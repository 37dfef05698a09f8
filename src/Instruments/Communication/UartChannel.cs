/*
 * Wraps a SerialPort as a Channel: the constructor fixes the line settings, and Open, Close,
 * ClearBuffers and the read and write methods forward to the port. Each forwarding method traces
 * any exception and rethrows it, so callers still see the failure. Reads never wait for data: they
 * take only what is already buffered and return false when nothing is there. Open, Close and
 * ClearBuffers check IsOpen first, so repeated calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Norletec.Instruments.Utility;

namespace Norletec.Instruments.Communication
{
    public class UartChannel : Channel

    {
        private SerialPort SerialPort { get; }

        /// <summary>
        /// Returns the port names the system reports at call time; the list can be empty.
        /// </summary>
        internal static IReadOnlyList<string> GetAvailablePorts() => SerialPort.GetPortNames();

        public override string PortAdapter { get; protected set; } = Resources.Ok;

        public bool DtrEnable
        {
            get { return SerialPort.DtrEnable; }
            set { SerialPort.DtrEnable = value; }
        }

        public bool RtsEnable
        {
            get { return SerialPort.RtsEnable; }
            set { SerialPort.RtsEnable = value; }
        }

        #region Constructor
        internal UartChannel(string portName, uint baudrate, uint databits)
            : base(portName, baudrate, databits)
        {
            PortType = Channel.ChannelTypes.Com;

            // Only 7 or 8 data bits pass; for example 5 throws before any SerialPort is created.
            if (! (7 == PortDatabits || 8 == PortDatabits))
                throw new Exception(Resources.UnsupportedDatabits);

            // Framing is fixed at one stop bit, no parity and no handshake; reads and writes time
            // out after 1000 ms, and DTR starts on while RTS starts off, both changeable later
            // through DtrEnable and RtsEnable.
            SerialPort = new SerialPort
            {
                PortName = portName,
                BaudRate = (int)PortBaudrate,
                DataBits = (int)PortDatabits,
                StopBits = StopBits.One,
                Parity = Parity.None,
                Handshake = Handshake.None,
                WriteTimeout = 1000,
                WriteBufferSize = TxBufferSize,
                ReadTimeout = 1000,
                ReadBufferSize = RxBufferSize,
                DtrEnable = true,
                RtsEnable = false

            };
        }
        #endregion

        #region PUBLIC
        public override void Open()
        {
            try
            {
                // Skipping Open on an already open port avoids the InvalidOperationException
                // SerialPort throws on a second Open.
                if (!SerialPort.IsOpen)
                    this.SerialPort.Open();
            }
            catch (Exception exc)
            {
                Diagnostics.Trace.Exc(exc);
                throw;
            }
        }

        public override bool IsOpen
        {
            get
            {
                return SerialPort.IsOpen;
            }
        }

        public override void Close()
        {
            try
            {
                if (SerialPort.IsOpen)
                    SerialPort.Close();
            }
            catch (Exception exc)
            {
                Diagnostics.Trace.Exc(exc);
                throw;
            }
        }

        public override void ClearBuffers()
        {
            try
            {
                // A closed port is left alone; on an open one both received bytes and pending
                // outgoing bytes are dropped.
                if (SerialPort.IsOpen)
                {
                    SerialPort.DiscardInBuffer();
                    SerialPort.DiscardOutBuffer();
                }
            }
            catch (Exception exc)
            {
                Diagnostics.Trace.Exc(exc);
                throw;
            }
        }

        public override bool WriteByte(byte value)
        {
            // A single byte goes through WriteBytes so both share one write path and one error
            // handling.
            List<byte> values = new List<byte>() { value };
            return WriteBytes(values);
        }

        public override bool WriteBytes(List<byte> values)
        {
            try
            {
                // Write blocks until the bytes are queued or the 1000 ms WriteTimeout expires; a
                // timeout throws, so true is the only value returned.
                SerialPort.Write(values.ToArray(), 0, values.Count);
                return true;
            }
            catch (Exception exc)
            {
                Diagnostics.Trace.Exc(exc);
                throw;
            }
        }

        public override bool ReadByte(out byte value)
        {
            try
            {
                // value is set before the check because an out parameter must be assigned on every
                // return path.
                value = 0;
                // Checking BytesToRead first keeps ReadByte from blocking up to ReadTimeout when
                // no byte is waiting.
                if (SerialPort.BytesToRead == 0)
                    return false;

                value = (byte)SerialPort.ReadByte();
                return true;
            }
            catch (Exception exc)
            {
                Diagnostics.Trace.Exc(exc);
                throw;
            }
        }

        public override bool ReadBytes(out List<byte> values)
        {
            // values is assigned before the try so callers get an empty list, not null, when false
            // is returned.
            values = new List<byte>();
            try
            {
                // BytesToRead is read once; bytes arriving after this snapshot stay buffered for
                // the next call.
                int bytesToRead = SerialPort.BytesToRead;
                if (bytesToRead == 0)
                    return false;
                byte[] buffer = new byte[bytesToRead];
                // Read may return fewer bytes than the snapshot length; only those are added to
                // the list.
                Array.Resize(ref buffer, SerialPort.Read(buffer, 0, bytesToRead));
                values.AddRange(buffer);
                return true;
            }
            catch (Exception exc)
            {
                Diagnostics.Trace.Exc(exc);
                throw;
            }
        }
        #endregion
    }
}
