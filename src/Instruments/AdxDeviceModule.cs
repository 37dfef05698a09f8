/*
 * Mirrors one named subsystem of a device. Its trace level and on/off state are read and written
 * as text commands sent through the owning device, and the cached copies are refreshed by reading
 * back after each write. Two helper classes fetch the subsystem's measurement values and error
 * entries, indexed from zero, into a MeasRow that is kept between calls. The first fetch probes up
 * to 100 indices, and later fetches re-query only as many indices as the row already holds.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Norletec.Measurement;
using Norletec.Collections;
using Norletec.Xml;
using App.Strings;

namespace Norletec.Instruments
{
	public class AdxDeviceModule
	{
		internal AdxDeviceModule(AdxDevice owner, string name)
		{
			owner_ = owner;
			name_ = name;
			Meas = new AdxDeviceModuleMeas(this);
			Error = new AdxDeviceModuleError(this);
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly AdxDevice owner_;
		public AdxDevice Owner { get => this.owner_; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string name_;
		public string Name { get => this.name_; }


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private uint traceLevel = 0;
		/// <summary>
		/// Each get or set is a device round trip. The getter parses the reply parameter as a long
		/// and casts it to uint.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public uint CmdTraceLevel
		{
			get => (uint)Owner.Transmit(StringTable.MSubSysTrace + Name + StringTable.LSubSysIndexEnd, 1).ParameterAsLong;
			set => Owner.Transmit(string.Format(StringTable.MSubSysTraceFormat, Name, value), 1);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string state;
		public string State
		{
			get => state;
			private set => state = value;
		}

		/// <summary>
		/// The getter returns the reply parameter unchanged. The setter places the new value after
		/// the assignment token.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string CmdState
		{
			get => Owner.Transmit(StringTable.MSubSysState + Name + StringTable.LSubSysIndexEnd, 1).Parameter;
			set => Owner.Transmit(StringTable.MSubSysState + Name + StringTable.LSubSysIndexAssign + value, 1);
		}

		public uint TraceLevel
		{
			get => this.traceLevel;
			private set => this.traceLevel = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string xmlText;
		public string XmlText
		{
			get => xmlText;
			private set => xmlText = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private AdxDeviceModuleMeas meas;
		public AdxDeviceModuleMeas Meas
		{
			get => this.meas;
			private set => this.meas = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private AdxDeviceModuleError error;
		public AdxDeviceModuleError Error
		{
			get => this.error;
			private set => this.error = value;
		}




		/// <summary>
		/// Both assignments query the device, trace level first and then state, so the device must
		/// be reachable.
		/// </summary>
		public void FromDevice()
		{
			TraceLevel = CmdTraceLevel;
			State = CmdState;
		}

		/// <summary>
		/// The value is read back after writing, so TraceLevel holds what the device reports rather
		/// than the requested number.
		/// </summary>
		public void SetTraceLevel(uint trace_level)
		{
			CmdTraceLevel = trace_level;
			TraceLevel = CmdTraceLevel;
		}

		/// <summary>
		/// The bool is mapped to the on/off tokens, and State is then read back from the device.
		/// </summary>
		public void SetState(bool state)
		{
			CmdState = state ? StringTable.LSubSysStateOn : StringTable.LSubSysStateOff;
			State = CmdState;
		}

	}

	public class AdxDeviceModuleMeas
	{
		public AdxDeviceModuleMeas(AdxDeviceModule owner)
		{
			this.owner = owner;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly AdxDeviceModule owner;
		public AdxDeviceModule Owner { get => this.owner; }

		private MeasRow measRow;
		/// <summary>
		/// Before the first FromDevice, or after Clear, this returns a new empty row that is not
		/// stored.
		/// </summary>
		public MeasRow AsMeasRow
		{
			get => measRow ?? new MeasRow(MeasRowName);
		}
		public string MeasRowName { get => StringTable.MDevModuleRowNamePrefix + Owner.Name + StringTable.MDevModuleMeasRowNameSuffix; }


		/// <summary>
		/// After Clear, the next FromDevice builds a new row and probes up to 100 indices again.
		/// </summary>
		public void Clear() => measRow = null;
		public MeasRow FromDevice()
		{
			int count = 0;
			// Example: the first call against 7 values queries indices 0 to 7, stops at the none
			// result on 7, and keeps 7 values. The next call re-queries only 0 to 6, so values the
			// device adds later are missed until Clear.
			if (measRow == null)
			{
				measRow = new MeasRow(MeasRowName);
				count = 100;
			}
			else
			{
				count = measRow.Count;
			}

			for (int i = 0; i < count; i++)
			{
				AdxMessage m = Owner.Owner.Transmit(string.Format(StringTable.MDevModuleMeasCmdFormat, Owner.Name, i), 3);
				if (StringTable.DevResultNone == m.Parameter)
				{
					break;
				}
				MeasValue value = MeasValue.ParseDeviceText(m.Parameter);
				measRow.AddOrReplace(value);
			}

			return measRow;
		}

	}

	public class AdxDeviceModuleError
	{
		public AdxDeviceModuleError(AdxDeviceModule owner)
		{
			this.owner = owner;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly AdxDeviceModule owner;
		public AdxDeviceModule Owner { get => this.owner; }

		private MeasRow measRow;
		public MeasRow AsMeasRow
		{
			get => measRow ?? new MeasRow(MeasRowName);
		}
		public string MeasRowName { get => StringTable.MDevModuleRowNamePrefix + Owner.Name + StringTable.MDevModuleErrRowNameSuffix; }


		public void Clear() => measRow = null;
		public MeasRow FromDevice()
		{
			// Uses the same sizing as the measurement fetch: 100 probes for a new row, otherwise
			// the current row count.
			int count = 0;
			if (measRow == null)
			{
				measRow = new MeasRow(MeasRowName);
				count = 100;
			}
			else
			{
				count = measRow.Count;
			}

			for (int i = 0; i < count; i++)
			{
				AdxMessage m = Owner.Owner.Transmit(string.Format(StringTable.MDevModuleErrCmdFormat, Owner.Name, i), 3);
				if (StringTable.DevResultNone == m.Parameter)
				{
					break;
				}
				// The reply is a list with the message first and the code second. long.Parse
				// throws on non-numeric text, which ends the fetch part way through.
				IReadOnlyList<string> p = m.ParameterAsStringList;
				string message = p[0];
				long code = long.Parse(p[1]);
				// The message and numeric code are stored as a MeasValue with an empty string
				// argument and a Valid state.
				MeasValue value = new MeasValue(message, code, string.Empty, States.Valid);
				measRow.AddOrReplace(value);
			}

			return measRow;
		}
	}
}
