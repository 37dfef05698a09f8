/*
 * Wraps an AdxPort, created in the constructor from a port name and baud rate, and exchanges
 * request and reply messages through it. Transmit picks ASCII or RTU framing from Mode. The
 * ReadFct helpers build a function 0x04 or 0x08 request, send it through Transmit and take typed
 * values from the reply. Mode and Parity can only be changed while the port is closed. Connect and
 * Disconnect open and close the port, and Dispose disconnects at most once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Norletec.Instruments.Modbus
{
	[ToolboxItem(false)]
	[DebuggerDisplay("{PortName} connected : {IsConnected}")]
	public class ModbusDevice : Component
	{
		#region Dispose
		bool disposed = false;
		protected override void Dispose(bool disposing)
		{
			// The flag makes a second Dispose call do nothing, so Disconnect runs at most once.
			if (disposed)
				return; // To detect redundant calls
			disposed = true;
			// The port is closed only on an explicit Dispose; a call with disposing false does not
			// touch the port.
			if (disposing)
			{
				Disconnect();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Protocoll
		public ModbusMessage Transmit(ModbusMessage tx)
		{
			ModbusMessage rx; Transmit(tx, out rx); return rx;
		}

		public void Transmit(ModbusMessage tx, out ModbusMessage rx)
		{
			rx = null;
			switch (Mode)
			{
				case ModbusMode.Ascii: TransmitAscii(tx, out rx); break;
				case ModbusMode.Rtu: TransmitRtu(tx, out rx); break;
				// This branch is reached only for a Mode value other than the two named modes, for
				// example an integer cast to the enum.
				default: throw new Exception(string.Format(Strings.c10.bko, Port.PortName, Mode));
			}
		}

		public void TransmitAscii(ModbusMessage tx, out ModbusMessage rx)
		{
			var txbytes = tx.ToAsciiBytes().ToArray();
			// The deadline is counted from before the write, so the 100 ms sleep uses up part of
			// Port.TransmitTimeout.
			var tstart = DateTime.Now;
			var texpire = tstart.AddMilliseconds(Port.TransmitTimeout);
			Port.Write(txbytes);
			Thread.Sleep(100);
			// Each pass parses only what that Read call returned; the loop ends at the first
			// non-null parse, and if none arrives before the deadline it throws a timeout.
			while (DateTime.Now < texpire)
			{
				var rxbytes = Port.Read().ToList();
				rx = ModbusMessage.FromAsciiBytes(rxbytes);
				if (null != rx) return;
			}
			throw new TimeoutException(Strings.c10.bkp);
		}

		public void TransmitRtu(ModbusMessage tx, out ModbusMessage rx)
		{
			// RTU makes a single write and a single read with no retry or deadline here, and rx is
			// whatever FromRtuBytes makes of that one read.
			var txbytes = tx.ToRtuBytes().ToArray();
			Port.Write(txbytes);
			var rxbytes = Port.Read().ToList();
			rx = ModbusMessage.FromRtuBytes(rxbytes);
		}

		public ModbusMessage ReadFct04Multiple(byte slave, ushort register, ushort bytecount)
		{
			var tx = new ModbusMessage(slave, 0x04);
			// The register number is converted by subtracting ModbusMessage.Fct04RegOffset and
			// stored at data position 0; the register count goes at position 2.
			tx.SetDataUInt16(0, (ushort)(register - ModbusMessage.Fct04RegOffset));
			// Integer division rounds down, so a bytecount of 5 asks for 2 registers (4 bytes),
			// unlike ReadFct04String, which rounds up.
			int registercount = bytecount / 2;
			tx.SetDataUInt16(2, (ushort)registercount);
			return Transmit(tx);
		}

		public uint ReadFct04UInt32(byte slave, ushort register)
		{
			var tx = new ModbusMessage(slave, 0x04);
			tx.SetDataUInt16(0, (ushort)(register - ModbusMessage.Fct04RegOffset));
			// Two 16-bit registers hold the 32 bits that GetDataUInt32 reads back; ReadFct04Float
			// asks for the same count.
			tx.SetDataUInt16(2, 2);
			var rx = Transmit(tx);
			return rx.GetDataUInt32(1);
		}

		public float ReadFct04Float(byte slave, ushort register)
		{
			var tx = new ModbusMessage(slave, 0x04);
			tx.SetDataUInt16(0, (ushort)(register - ModbusMessage.Fct04RegOffset));
			tx.SetDataUInt16(2, 2);
			var rx = Transmit(tx);
			return rx.GetDataFloat(1);
		}

		public string ReadFct04String(byte slave, ushort register, int length)
		{
			var tx = new ModbusMessage(slave, 0x04);
			tx.SetDataUInt16(0, (ushort)(register - ModbusMessage.Fct04RegOffset));
			// An odd length is rounded up when counting registers, so the reply holds all length bytes.
			tx.SetDataUInt16(2, (ushort)((length + 1) / 2));
			var rx = Transmit(tx);
			return rx.GetDataString(1, length);
		}

		public ushort ReadFct08(byte slave, ushort subfunction)
		{
			var tx = new ModbusMessage(slave, 0x08);
			tx.SetDataUInt16(0, subfunction);
			// The subfunction is sent with a zero data word, and the result is the word at reply
			// position 2.
			tx.SetDataUInt16(2, 0);
			var rx = Transmit(tx);
			return rx.GetDataUInt16(2);
		}

		#endregion

		#region properties
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly AdxPort port;
		public AdxPort Port { get => port; }

		ModbusMode mode = ModbusMode.Ascii;
		public ModbusMode Mode
		{
			get => mode;
			set
			{
				// This check guards both Mode and Parity, so framing settings change only while
				// the port is closed.
				if (Port.IsOpen)
				{
					throw new InvalidOperationException(Port.PortName + Strings.c10.bkr);
				}
				mode = value;
				// ASCII framing uses 7 data bits and RTU uses 8, so changing the mode also changes
				// the port setting.
				Port.Databits = ModbusMode.Ascii == mode ? 7 : 8;
			}
		}

		ModbusParity parity = ModbusParity.Even;
		public ModbusParity Parity
		{
			get => parity;
			set
			{
				if (Port.IsOpen)
				{
					throw new InvalidOperationException(Port.PortName + Strings.c10.bkr);
				}
				parity = value;
			}
		}
		#endregion

		#region constructor
		public ModbusDevice(IContainer container, string adxportname, uint baudrate)
		{
			// Adding the device to a container lets the container dispose it, which closes the
			// port.
			if (container != null)
				container.Add(this);
			// Mode starts as Ascii and Parity as Even; the port is created here but not opened
			// until Connect.
			port = AdxPort.Create(adxportname, baudrate);
		}

		public ModbusDevice(string adxportname, uint baudrate)
			: this(null, adxportname, baudrate)
		{ }
		#endregion

		#region Methods
		public void Connect()
		{
			Port.Open();
		}

		public void Disconnect()
		{
			Port.Close();
		}
		#endregion

	}
}
