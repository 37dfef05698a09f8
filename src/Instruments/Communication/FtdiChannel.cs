/*
 * Connects a Channel to a USB serial adapter through the FTD2XX driver and turns the driver's
 * receive signals into a byte queue. Open finds the device by port name, reads its description and
 * sets baud rate, data bits, timeouts and latency. It then registers an auto-reset wait handle
 * with the driver and starts an EventThread on that handle. Each signal makes the thread call
 * OnDataAvailable, which appends the received bytes to read_queue, and the read methods drain that
 * queue on the caller's thread. Writes go straight to the driver, and Close stops the thread
 * before closing the device.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Norletec.Instruments.Drivers;

namespace Norletec.Instruments.Communication
{
    public class FtdiChannel : Channel
    {
        /// <summary>
        /// Owns one thread that blocks on a wait handle and raises Signaled after each wake-up
        /// until Quit is called. Each Start creates a new foreground thread, and that thread ends
        /// only when Quit wakes it.
        /// </summary>
        private class EventThread
        {
            public System.Threading.EventWaitHandle WaitHandle;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private EventHandler _Signaled;

            /// <summary>
            /// The loop checks this after every wake-up. Quit sets it before signaling, so the
            /// woken loop returns instead of raising Signaled.
            /// </summary>
            private bool quitthread = false;

            public EventThread(System.Threading.EventWaitHandle handle)
            {
                WaitHandle = handle;
            }

            public event EventHandler Signaled
            {
                // Subscribes without a lock. It reads the current delegate, builds the combined
                // one, and swaps it in only if no other thread changed the field in the meantime;
                // otherwise it retries with the newer value. remove uses the same loop with
                // Delegate.Remove.
                add
                {
                    EventHandler publishevent;
                    EventHandler privateevent = this._Signaled;
                    do
                    {
                        publishevent = privateevent;
                        EventHandler newpublishevent = (EventHandler)Delegate.Combine(publishevent, value);
                        privateevent = System.Threading.Interlocked.CompareExchange(ref this._Signaled, newpublishevent, publishevent);
                    }
                    while ((object)privateevent != (object)publishevent);
                }

                remove
                {
                    EventHandler publishevent;
                    EventHandler privateevent = this._Signaled;
                    do
                    {
                        publishevent = privateevent;
                        EventHandler newpublishevent = (EventHandler)Delegate.Remove(publishevent, value);
                        privateevent = System.Threading.Interlocked.CompareExchange(ref this._Signaled, newpublishevent, publishevent);
                    }
                    while ((object)privateevent != (object)publishevent);
                }
            }

            /// <summary>
            /// With the auto-reset handle that Open passes in, each WaitOne consumes one signal.
            /// Several driver signals that arrive before the wake-up merge into one, so the handler
            /// has to read everything that is waiting, not just one byte.
            /// </summary>
            private void loop()
            {
                for (; ; )
                {
                    WaitHandle.WaitOne();
                    if (quitthread) return;
                    _Signaled?.Invoke(this, EventArgs.Empty);
                }
            }

            public void Start()
            {
                quitthread = false;
                new System.Threading.Thread(Run).Start();
            }

            public void Quit()
            {
                quitthread = true;
                // Wakes a thread that is blocked in WaitOne so it sees quitthread and returns.
                WaitHandle.Set();
            }

            private void Run() => loop();
        }

        #region Methods

        internal static IReadOnlyList<string> GetPortnames() => FTD2XX.GetPortnames();
        #endregion

        #region Constructors & Destructor

        internal FtdiChannel(string portname, uint baudrate, uint databits) : base(portname,baudrate, databits)
        {
            PortType = ChannelTypes.Usb;
            _FTD2XX = new FTD2XX();
        }

        #endregion



        #region Class Objects

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PortAdapter;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly FTD2XX _FTD2XX;
        /// <summary>
        /// The event thread enqueues into this queue while the reader methods dequeue from it.
        /// ConcurrentQueue lets both sides run without a lock.
        /// </summary>
        private ConcurrentQueue<byte> read_queue = new ConcurrentQueue<byte>();
        private EventThread eventThread;

        #endregion

        #region Properties

        public override string PortAdapter
        {
            get { return _PortAdapter; }
            protected set { _PortAdapter = value; }
        }

        private FTD2XX Driver { get { return _FTD2XX; } }

        #endregion

        #region Props
        public override void Open()
        {
            // Opens the device by its USB location id, which is worked out from the port name,
            // rather than by the name itself.
            uint locationid = FTD2XX.AdxPortnameToLocationId(PortName);

            if (FTD2XX.FT_STATUS.FT_OK != Driver.OpenByLocation(locationid))
                throw new Exception(Norletec.Strings.NorletecResources.Error_CannotOpenChannel + PortName + Norletec.Strings.NorletecResources.Error_ForDeviceCommunication);
            string description;
            // The driver is closed again before a throw, so a failed Open leaves no device open.
            if (FTD2XX.FT_STATUS.FT_OK != Driver.GetDescription(out description))
            {
                Driver.Close();
                throw new Exception(Norletec.Strings.NorletecResources.Error_CommunicationChannelCannotbeRead + PortName + Norletec.Strings.NorletecResources.Error_ForDeviceCommunication);
            }
            PortAdapter = description;

            // Only 7 or 8 data bits are accepted. A value such as 9 throws here, after the device
            // has already been opened.
            if (7 != PortDatabits && 8 != PortDatabits) { Driver.Close(); throw new Exception(Norletec.Strings.NorletecResources.Error_InvalidDatabits); }

            Byte parity = 0;
            Byte stopbits = 0;
            Byte databits = (7 == PortDatabits) ? (byte)7 : (byte)8;

            Driver.SetBaudRate(PortBaudrate);
            Driver.SetDataCharacteristics(databits, stopbits, parity);

            //
            // Timeouts
            //
            Driver.SetTimeouts(1000, 1000);
            //
            // Latency
            //
            Byte latency = 0;
            FTD2XX.FT_DEVICE dev = FTD2XX.FT_DEVICE.FT_DEVICE_UNKNOWN;
            Driver.GetDeviceType(ref dev);
            // Only the three listed device types get latency 2. Any other type keeps 0, including
            // FT_DEVICE_UNKNOWN when GetDeviceType leaves it unchanged.
            switch (dev)
            {
                case FTD2XX.FT_DEVICE.FT_DEVICE_2232: latency = 2; break;
                case FTD2XX.FT_DEVICE.FT_DEVICE_2232H: latency = 2; break;
                case FTD2XX.FT_DEVICE.FT_DEVICE_BM: latency = 2; break;
            }
            Driver.SetLatency(latency);
            //
            // Events
            //
            var waithandle = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
            // The driver signals this handle, and the thread below turns each signal into a call
            // to OnDataAvailable.
            Driver.SetEventNotification(1, waithandle);

            eventThread = new EventThread(waithandle);
            eventThread.Signaled += OnDataAvailable;
            eventThread.Start();
        }

        public override bool IsOpen { get { return Driver.IsOpen; } }

        /// <summary>
        /// Stops the event thread first, then closes the driver if it is open. Failures, including
        /// a non-OK close status, are traced and swallowed, so Close never throws.
        /// </summary>
        public override void Close()
        {
            try
            {
                eventThread?.Quit();
                eventThread = null;

                // Returns early when the driver is already closed, so a repeated Close only
                // repeats the harmless thread step above.
                if (!Driver.IsOpen) return;
                FTD2XX.FT_STATUS res;
                if (FTD2XX.FT_STATUS.FT_OK != (res = Driver.Close()))
                    throw new Exception(String.Format(Norletec.Strings.NorletecResources.Error_CommunicationChannelFaulty_MM, PortName, res));
            }
            catch (Exception ex) { Norletec.Diagnostics.Trace.Exc(ex); }
        }

        /// <summary>
        /// Empties only the local receive queue. Bytes still held by the driver are queued by the
        /// next notification.
        /// </summary>
        public override void ClearBuffers()
        {
            byte t;
            while (read_queue.TryDequeue(out t)) ;
        }

        public override bool WriteByte(byte value)
        {
            try
            {
                uint len = 0;

                Byte[] bytes = { value };
                // The byte count actually written is not checked; the return value is false when
                // the driver reports an error.
                return FTD2XX.FT_STATUS.FT_OK == Driver.Write(bytes, 1, ref len);
            }
            catch (Exception ex) { Norletec.Diagnostics.Trace.Exc(ex); throw; }
        }

        public override bool WriteBytes(List<byte> values)
        {
            try
            {
                uint len = 0;

                // Sends the whole list in one driver write and returns true only on FT_OK.
                // Exceptions are traced and rethrown.
                return FTD2XX.FT_STATUS.FT_OK == Driver.Write(values.ToArray(), values.Count, ref len);
            }
            catch (Exception ex) { Norletec.Diagnostics.Trace.Exc(ex); throw; }
        }

        /// <summary>
        /// Runs on the event thread. It asks the driver how many bytes are waiting, reads that
        /// many, and queues only the numrd bytes actually read. For example, if 6 are available but
        /// 4 are read, only the first 4 of the 6-byte array are queued. A count of zero returns
        /// without reading.
        /// </summary>
        private void OnDataAvailable(object sender, EventArgs e)
        {
            uint numrecv = 0;
            uint numrd = 0;
            Driver.GetRxBytesAvailable(ref numrecv);
            if (0 == numrecv) return;

            byte[] bytearray = new byte[numrecv];
            Driver.Read(bytearray, numrecv, ref numrd);

            List<byte> list = bytearray.ToList().GetRange(0, (int)numrd);
            list.ForEach(EnqueueByte);
        }

        /// <summary>
        /// Does not wait: when the queue is empty it returns false at once and sets value to 0.
        /// </summary>
        public override bool ReadByte(out byte value)
        {
            try
            {
                return read_queue.TryDequeue(out value);
            }
            catch (Exception ex) { Norletec.Diagnostics.Trace.Exc(ex); throw; }
        }

        /// <summary>
        /// Drains every byte queued at the time of the call, oldest first; bytes that arrive during
        /// the loop may be included. When nothing was queued it returns false with an empty list
        /// that is not null.
        /// </summary>
        public override bool ReadBytes(out List<byte> values)
        {
            values = new List<byte>();

            byte t;
            while (read_queue.TryDequeue(out t))
                values.Add(t);

            return (0 != values.Count);

        }

        private void EnqueueByte(byte value)
        {
            read_queue.Enqueue(value);
        }
        #endregion
    }
}
