using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.IO.Ports;

namespace Norletec.Instruments.Hartbus
{
	public class HartbusComm : SerialPort
	{
		private Thread workerThread;
		private bool stopping = false;
		private Queue<byte[]> readQueue = new Queue<byte[]>();
		private Queue<byte[]> writeQueue = new Queue<byte[]>();

		#region contructors
		/// <summary>
		/// HART framing: 1200 baud, 8 data bits, odd parity, one stop bit.
		/// </summary>
		public HartbusComm()
		{
			this.BaudRate = 1200;
			this.DataBits = 8;
			this.Parity = Parity.Odd;
			this.StopBits = StopBits.One;
			this.Handshake = Handshake.None;
			this.ReadTimeout = 20;
			this.WriteTimeout = 6000;
		}

		public HartbusComm(string portname) : this()
		{
			this.PortName = portname;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			StopWorker();
			base.Dispose(disposing);
		}

		public void Open()
		{
			StartWorker();
		}

		public void Close()
		{
			StopWorker();
		}

		public int FramesToRead { get { lock (readQueue) { return readQueue.Count; } } }

		public int FramesToWrite { get { lock (writeQueue) { return writeQueue.Count; } } }

		/// <summary>
		/// Returns null when nothing is queued.
		/// </summary>
		public byte[] ReadFrame()
		{
			lock (readQueue)
			{
				if (0 == readQueue.Count) return null;
				return readQueue.Dequeue();
			}
		}

		public void WriteFrame(byte[] msgbytes)
		{
			lock (writeQueue)
			{
				writeQueue.Enqueue(msgbytes);
			}
		}

		public void WriteFrame(byte[] msgbytes, uint preamblecount)
		{
			// At most 20 preamble bytes of 0xff are put in front of the frame.
			if (20 < preamblecount) throw new ArgumentException(Strings.c10.bmv, Strings.c10.bmw);
			var l = new List<byte>();
			while (preamblecount-- != 0) l.Add(0xff);
			l.AddRange(msgbytes);
			lock (writeQueue)
			{
				writeQueue.Enqueue(l.ToArray());
			}
		}

		private void StartWorker()
		{
			if (workerThread != null)
				return;
			lock (readQueue)
			{
				readQueue.Clear();
			}
			// The port is opened here, so an open failure reaches the caller; Open then returns at
			// once and the worker thread reads and writes.
			this.ReadTimeout = 100;
			this.WriteTimeout = 6000;
			base.Open();
			workerThread = new Thread(WorkerLoop);
			workerThread.Priority = ThreadPriority.AboveNormal;
			workerThread.Start();
		}

		private void StopWorker()
		{
			var worker = workerThread;
			if (worker == null)
				return;
			stopping = true;
			// Waits for the worker thread to end, so the port is closed when Close returns and
			// Open can start a new worker. The worker's own close in its finally comes here too
			// and does not wait for itself.
			if (Thread.CurrentThread != worker) worker.Join();
			workerThread = null;
		}

		private void WorkerLoop()
		{
			try
			{
				stopping = false;

				lock (readQueue)
				{
					readQueue.Clear();
				};
				var bytes = new List<byte>();

				// With a 100 ms read timeout (set in StartWorker), a gap in the incoming bytes ends the frame.
				this.RtsEnable = false; this.DtrEnable = true;
				while (true)
				{
					Thread.Sleep(5);
					// process output queue
					if (0 != FramesToWrite)
					{
						byte[] outframe;
						lock (writeQueue)
						{
							outframe = writeQueue.Peek();
						}
						// RTS keys the transmitter; the 20 ms delay lets it settle before sending.
						this.RtsEnable = true;
						Thread.Sleep(20);
						this.Write(outframe, 0, outframe.Length);
						// About 8.33 ms per byte at 1200 baud, plus two bytes of margin; a 10-byte
						// frame holds RTS for about 100 ms.
						var time = 8.33f * (outframe.Length + 2);
						Thread.Sleep((int)time);
						// The frame is dequeued only after it is sent, so FramesToWrite counts it
						// until then.
						lock (writeQueue)
						{
							writeQueue.Dequeue();
						}
					}
					this.RtsEnable = false;
					if (stopping) break;
					if (!this.IsOpen) continue;
					if (0 == this.BytesToRead) continue;
					try
					{
						while (true)
						{
							if (stopping) return;
							bytes.Add((byte)this.ReadByte());
						}
					}
					catch (TimeoutException)
					{
						var n = bytes.ToArray();
						bytes.Clear();
						// Shorter bursts are dropped as noise.
						if (10 > n.Length) continue;
						int i = 0;
						while (i < n.Length && 0xff == n[i]) i++;
						// A frame is kept only with at least 5 leading preamble bytes and something after
						// them.
						if (5 > i || n.Length == i) continue;
						lock (readQueue)
						{
							readQueue.Enqueue(n);
						}
					}

				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e);
			}
			finally
			{
				base.Close();
			}
		}

	}

}
