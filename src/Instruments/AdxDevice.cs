using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Norletec.Measurement;
using App.Strings;

namespace Norletec.Instruments
{
	/// <summary>
	/// An ADX instrument on its port: connects, exchanges text commands and holds the parts of
	/// the instrument (info, commands, stores, modules, status, logging, tasks, unit tests).
	/// </summary>
	[ToolboxItem(false)]
	[DebuggerDisplay("{PortName} connected : {IsConnected}")]
	public class AdxDevice : Component
	{
		public const uint DefaultBaudrate = 1000000;
		public const string ResetCommand = StringTable.MDevResetCmd;

		/// <summary>
		/// The preset commands of the console.
		/// </summary>
		public static IReadOnlyList<string> DefaultCommands { get; } = new[]
		{
			StringTable.MDevInfoCmd, HardCoded.AdxDeviceStatus.CmdReadStatus, StringTable.MDevTaskActiveCmd, StringTable.MDevLogSizeCmd, ResetCommand,
		};

		#region constructor
		public AdxDevice(IContainer container, string portname, uint baudrate)
		{
			if (container != null)
				container.Add(this);
			Port = AdxPort.Create(portname, baudrate);
			Info = new AdxDeviceInfo(this);
			Commands = new AdxDeviceCommandCollection(this);
			Stores = new AdxDeviceStoreCollection(this);
			Modules = new AdxDeviceModuleCollection(this);
			Status = new AdxDeviceStatus(this);
			Logging = new AdxDeviceLogging(this);
			Tasks = new AdxDeviceTasks(this);
			Meas = new AdxDeviceMeas(this);
			UnitTests = new AdxDeviceUnitTestCollection(this);
		}

		public AdxDevice()
			: this(null, AdxPort.AutoName, DefaultBaudrate)
		{ }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Disconnect();
			base.Dispose(disposing);
		}
		#endregion

		#region properties
		public AdxPort Port { get; }
		public string PortName => Port.PortName;
		public uint PortBaudrate => Port.Baudrate;
		public AdxAddress Address { get; set; } = AdxAddress.Default;
		public bool RtsState { get => Port.RtsState; set => Port.RtsState = value; }
		public uint TransmitTimeout { get => Port.TransmitTimeout; set => Port.TransmitTimeout = value; }
		public AdxPortStatistics PortStatistics => Port.Statistics;
		public bool IsConnected => Port.IsOpen;

		public AdxDeviceInfo Info { get; }
		public AdxDeviceCommandCollection Commands { get; }
		public AdxDeviceStoreCollection Stores { get; }
		public AdxDeviceModuleCollection Modules { get; }
		public AdxDeviceStatus Status { get; }
		public AdxDeviceLogging Logging { get; }
		public AdxDeviceTasks Tasks { get; }
		public AdxDeviceMeas Meas { get; }
		public AdxDeviceUnitTestCollection UnitTests { get; }
		#endregion

		#region Methods
		/// <summary>
		/// Opens the port and reads the instrument's identity; the port is closed again when the
		/// instrument does not answer.
		/// </summary>
		public void Connect()
		{
			Port.Open();
			try
			{
				Info.FromDevice(1);
			}
			catch
			{
				Port.Close();
				throw;
			}
		}

		public void Disconnect()
		{
			Port.Close();
		}

		public void ResetTransmitTimeout()
		{
			TransmitTimeout = AdxPort.DefaultTransmitTimeout;
		}

		/// <summary>
		/// Starts the boot program and waits with up to <paramref name="tries"/> info requests
		/// for the instrument to answer again.
		/// </summary>
		public void BootProgram(int tries)
		{
			Transmit(StringTable.MDevBootCmd, 1);
			Info.FromDevice(tries);
		}
		#endregion

		#region Protocoll
		/// <summary>
		/// Sends the request up to <paramref name="tries"/> times until a whole reply comes within
		/// TransmitTimeout. An error reply throws with the instrument's text.
		/// </summary>
		public void Transmit(AdxMessage sendM, out AdxMessage receiveM, int tries)
		{
			sendM.Address = Address;
			byte[] frame = sendM.ByteSerialize().ToArray();
			for (int i = 0; i < tries; i++)
			{
				var sw = System.Diagnostics.Stopwatch.StartNew();
				Port.ClearBuffers();
				Port.Write(frame);
				var received = new List<byte>();
				receiveM = null;
				while (receiveM == null && sw.ElapsedMilliseconds < TransmitTimeout)
				{
					received.AddRange(Port.Read());
					receiveM = AdxMessage.ByteDeserialize(received);
				}
				PortStatistics.DurationLast = sw.Elapsed.TotalMilliseconds;
				if (receiveM == null) continue;
				if (receiveM.IsError) throw new Exception(StringTable.MDevErrorReply + receiveM.Complete);
				return;
			}
			throw new TimeoutException(string.Format(StringTable.MDevTransmitTimeoutFormat, PortName, sendM.Complete, tries));
		}

		public AdxMessage Transmit(string command, int tries)
		{
			Transmit(new AdxMessage(command), out AdxMessage receiveM, tries);
			return receiveM;
		}

		/// <summary>
		/// As Transmit, but a failed exchange is traced and returns false.
		/// </summary>
		public bool TryTransmit(AdxMessage sendM, out AdxMessage receiveM, int tries)
		{
			try
			{
				Transmit(sendM, out receiveM, tries);
				return true;
			}
			catch (Exception ex)
			{
				Norletec.Diagnostics.Trace.Exc(ex);
				receiveM = null;
				return false;
			}
		}

		/// <summary>
		/// The parameters of the replies to command(0), command(1), ... up to the end marker; more
		/// than <paramref name="limit"/> replies throw.
		/// </summary>
		internal List<string> TransmitList(Func<int, string> command, int limit, int tries)
		{
			var items = new List<string>();
			for (int i = 0; i < limit; i++)
			{
				string parameter = Transmit(command(i), tries).Parameter;
				if (StringTable.DevResultNone == parameter) return items;
				items.Add(parameter);
			}
			throw new Exception(StringTable.MDevListIndexOutOfRange + command(limit));
		}
		#endregion
	}

	public class AdxDeviceInfo
	{
		internal AdxDeviceInfo(AdxDevice owner)
		{
			Owner = owner;
		}

		public AdxDevice Owner { get; }
		public string Name { get; private set; }
		public string SerialNo { get; private set; }
		public string ModuleNo { get; private set; }
		public string Software { get; private set; }
		public string Hardware { get; private set; }
		public string BuildInfo { get; private set; }

		/// <summary>
		/// The reply lists name, serial number, module number, software, hardware and build info.
		/// </summary>
		public void FromDevice(int tries)
		{
			IReadOnlyList<string> p = Owner.Transmit(StringTable.MDevInfoCmd, tries).ParameterAsStringList;
			Name = p[0];
			SerialNo = p[1];
			ModuleNo = p[2];
			Software = p[3];
			Hardware = p[4];
			BuildInfo = p[5];
		}
	}

	public class AdxDeviceTasks
	{
		internal AdxDeviceTasks(AdxDevice owner)
		{
			Owner = owner;
		}

		public AdxDevice Owner { get; }
		public IReadOnlyList<string> Items { get; private set; } = new List<string>();

		public void FromDevice()
		{
			Items = Owner.TransmitList(i => string.Format(StringTable.MDevTaskNameCmdFormat, i), 100, 1);
		}

		public void SetActiveTask(string name, int tries)
		{
			Owner.Transmit(string.Format(StringTable.MDevTaskActiveSetFormat, name), tries);
		}

		public string GetActiveTask(int tries) => Owner.Transmit(StringTable.MDevTaskActiveCmd, tries).Parameter;
	}

	/// <summary>
	/// The measurements of all modules; the modules are read first when none are known.
	/// </summary>
	public class AdxDeviceMeas
	{
		internal AdxDeviceMeas(AdxDevice owner)
		{
			Owner = owner;
		}

		public AdxDevice Owner { get; }

		public MeasRowCollection FromDevice()
		{
			if (Owner.Modules.Items.Count == 0) Owner.Modules.FromDevice();
			return Owner.Modules.MeasValuesFromDevice();
		}
	}
}
