using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Norletec.Instruments.Communication;
using Norletec.Strings;

namespace Norletec.Instruments
{
    /// <summary>
    /// The port between a device and its channel: opens and closes it, writes a request and reads
    /// the reply within TransmitTimeout.
    /// </summary>
    public class AdxPort
    {
        public const string AutoName = "Auto";
        public const uint DefaultTransmitTimeout = 1000;
        /// <summary>
        /// Silence in ms after which a reply counts as whole.
        /// </summary>
        private const int ReplyGap = 5;

        private Channel channel;
        private bool rtsState;

        private AdxPort(Channel channel)
        {
            this.channel = channel;
        }

        /// <summary>
        /// "Auto" takes the first ADX (FTDI) port.
        /// </summary>
        public static AdxPort Create(string name, uint baudrate)
        {
            if (AutoName == name)
            {
                IReadOnlyList<string> adxports = FtdiChannel.GetPortnames();
                if (adxports.Count == 0) throw new Exception(NorletecResources.Error_NoAdxPort);
                name = adxports[0];
            }
            return new AdxPort(Channel.Create(name, baudrate, 8));
        }

        public string PortName => channel.PortName;
        public uint Baudrate => channel.PortBaudrate;
        public uint TransmitTimeout { get; set; } = DefaultTransmitTimeout;
        public AdxPortStatistics Statistics { get; } = new AdxPortStatistics();

        /// <summary>
        /// A change builds a new channel, so it takes effect with the next Open.
        /// </summary>
        public int Databits
        {
            get => (int)channel.PortDatabits;
            set
            {
                channel = Channel.Create(channel.PortName, channel.PortBaudrate, (uint)value);
                RtsState = rtsState;
            }
        }

        public bool RtsState
        {
            get => rtsState;
            set
            {
                rtsState = value;
                if (channel is UartChannel uart) uart.RtsEnable = value;
            }
        }

        public bool IsOpen => channel.IsOpen;
        public void Open() => channel.Open();
        public void Close() => channel.Close();
        public void ClearBuffers() => channel.ClearBuffers();

        public void Write(byte[] bytes)
        {
            if (!IsOpen) throw new InvalidOperationException(PortName + NorletecResources.Error_PortNotOpen);
            channel.WriteBytes(new List<byte>(bytes));
        }

        /// <summary>
        /// Waits up to TransmitTimeout for the first bytes, then takes bytes until the line stays
        /// silent for ReplyGap. Returns an empty array when nothing came.
        /// </summary>
        public byte[] Read()
        {
            if (!IsOpen) throw new InvalidOperationException(PortName + NorletecResources.Error_PortNotOpen);
            var received = new List<byte>();
            var sw = System.Diagnostics.Stopwatch.StartNew();
            long last = 0;
            while (true)
            {
                if (channel.ReadBytes(out List<byte> values))
                {
                    received.AddRange(values);
                    last = sw.ElapsedMilliseconds;
                }
                else if (received.Count != 0 ? sw.ElapsedMilliseconds - last >= ReplyGap : sw.ElapsedMilliseconds >= TransmitTimeout)
                {
                    return received.ToArray();
                }
                Thread.Sleep(1);
            }
        }
    }

    public class AdxPortStatistics
    {
        /// <summary>
        /// Milliseconds of the last exchange, from the request written to the whole reply read.
        /// </summary>
        public double DurationLast { get; internal set; }
    }
}
