// Stand-in for FTDI's D2XX driver wrapper (FTD2XX_NET), which these machines don't have.
// Its ports are simulated: what a channel writes goes to the far-end device attached to the port
// (by default a stand-in ADX instrument on ADX0), whose answer comes back through Read and the
// event handle. Attach puts another far-end device on a port.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Norletec.Instruments.Drivers
{
    public class FTD2XX
    {
        public enum FT_STATUS { FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR }

        public enum FT_DEVICE { FT_DEVICE_BM, FT_DEVICE_AM, FT_DEVICE_100AX, FT_DEVICE_UNKNOWN, FT_DEVICE_2232, FT_DEVICE_232R, FT_DEVICE_2232H }

        /// <summary>
        /// A device at the far end of a simulated port: takes the bytes written, gives the bytes
        /// it answers (none while it has no whole request).
        /// </summary>
        public interface IFarEnd
        {
            byte[] Receive(byte[] bytes);
        }

        private class SimPort
        {
            public uint LocationId;
            public IFarEnd FarEnd;
            public FTD2XX OpenedBy;
        }

        private const string PortPrefix = "ADX";
        private static readonly List<SimPort> ports = new List<SimPort>
        {
            new SimPort { LocationId = 0x1001, FarEnd = new AdxInstrument() },
            new SimPort { LocationId = 0x1002 },
        };

        /// <summary>
        /// Puts a far-end device on the simulated port of that name (ADX0, ADX1, ...), adding the
        /// port if it is new.
        /// </summary>
        public static void Attach(string portname, IFarEnd farend)
        {
            lock (ports)
            {
                int index = int.Parse(portname.Substring(PortPrefix.Length));
                while (ports.Count <= index) ports.Add(new SimPort { LocationId = (uint)(0x1001 + ports.Count) });
                ports[index].FarEnd = farend;
            }
        }

        public static IReadOnlyList<string> GetPortnames()
        {
            lock (ports) return ports.Select((p, i) => PortPrefix + i).ToList();
        }

        public static uint AdxPortnameToLocationId(string portname)
        {
            lock (ports)
            {
                int index = GetPortnames().ToList().IndexOf(portname);
                return index < 0 ? 0 : ports[index].LocationId;
            }
        }

        private SimPort port;
        private readonly List<byte> rx = new List<byte>();
        private EventWaitHandle eventHandle;
        private uint eventMask;

        public bool IsOpen => port != null;

        public FT_STATUS OpenByLocation(uint locationid)
        {
            lock (ports)
            {
                SimPort p = ports.FirstOrDefault(w => w.LocationId == locationid);
                if (p == null) return FT_STATUS.FT_DEVICE_NOT_FOUND;
                if (p.OpenedBy != null) return FT_STATUS.FT_DEVICE_NOT_OPENED;
                p.OpenedBy = this;
                port = p;
                return FT_STATUS.FT_OK;
            }
        }

        public FT_STATUS Close()
        {
            lock (ports)
            {
                if (port == null) return FT_STATUS.FT_INVALID_HANDLE;
                port.OpenedBy = null;
                port = null;
                return FT_STATUS.FT_OK;
            }
        }

        private FT_STATUS Status => IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_INVALID_HANDLE;

        public FT_STATUS GetDescription(out string description)
        {
            description = IsOpen ? "ADX USB Serial Port (simulated)" : string.Empty;
            return Status;
        }

        public FT_STATUS GetDeviceType(ref FT_DEVICE devicetype)
        {
            if (IsOpen) devicetype = FT_DEVICE.FT_DEVICE_232R;
            return Status;
        }

        public FT_STATUS SetBaudRate(uint baudrate) => Status;
        public FT_STATUS SetDataCharacteristics(byte databits, byte stopbits, byte parity) => Status;
        public FT_STATUS SetTimeouts(uint readtimeout, uint writetimeout) => Status;
        public FT_STATUS SetLatency(byte latency) => Status;

        /// <summary>
        /// Mask bit 1 (FT_EVENT_RXCHAR): the handle is set when bytes arrive.
        /// </summary>
        public FT_STATUS SetEventNotification(uint eventmask, EventWaitHandle eventhandle)
        {
            eventMask = eventmask;
            eventHandle = eventhandle;
            return Status;
        }

        public FT_STATUS Write(byte[] data, int numbytestowrite, ref uint numbyteswritten)
        {
            IFarEnd farend;
            lock (ports)
            {
                if (!IsOpen) return FT_STATUS.FT_INVALID_HANDLE;
                farend = port.FarEnd;
            }
            numbyteswritten = (uint)numbytestowrite;
            byte[] answer = farend?.Receive(data.Take(numbytestowrite).ToArray()) ?? new byte[0];
            if (answer.Length == 0) return FT_STATUS.FT_OK;
            lock (rx) rx.AddRange(answer);
            if (0 != (eventMask & 1)) eventHandle?.Set();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxqueue)
        {
            lock (rx) rxqueue = (uint)rx.Count;
            return Status;
        }

        public FT_STATUS Read(byte[] databuffer, uint numbytestoread, ref uint numbytesread)
        {
            lock (rx)
            {
                numbytesread = (uint)Math.Min(numbytestoread, rx.Count);
                rx.CopyTo(0, databuffer, 0, (int)numbytesread);
                rx.RemoveRange(0, (int)numbytesread);
            }
            return Status;
        }
    }
}
