/*
 * Discovers the device's subsystems by name. It builds an AdxDeviceModule for each one and reads
 * its trace level and state. It also gathers every module's measurement values into rows grouped
 * under the device name and serial number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Norletec.Collections;
using Norletec.Measurement;
using App.Strings;

namespace Norletec.Instruments
{
	public class AdxDeviceModuleCollection
	{
		internal AdxDeviceModuleCollection(AdxDevice owner)
		{
			this.owner = owner;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly AdxDevice owner;
		public AdxDevice Owner { get => this.owner; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<AdxDeviceModule> items = new List<AdxDeviceModule>();
		public IReadOnlyList<AdxDeviceModule> Items { get => this.items; }
		public IReadOnlyList<string> Names { get => new List<string>(Items.Select(w => w.Name)); }

		public AdxDeviceModule this[string name]
		{
			get
			{
				// Returns the first module with a matching name, or null when none matches.
				if (Items.Any(w => w.Name == name)) return Items.First(w => w.Name == name);
				return default;
			}

		}

		public bool Exists(string name) => Items.Any(w => w.Name == name);


		public void FromDevice()
		{
			// New modules go into buf and replace Items only after the scan ends, so an exception
			// part way through leaves the previous list in place.
			int index = 0;
			var buf = new List<AdxDeviceModule>();
			while (true)
			{
				// Indices 0 to 100 may be queried. Reaching 101 throws before any query is sent.
				if (100 < index) throw new Exception(StringTable.MDevModuleIndexoutOfRange);
				AdxMessage m = Owner.Transmit(string.Format(StringTable.MDevModuleNameCmdFormat, index), 1);
				if (StringTable.DevResultNone == m.Parameter)
				{
					break;
				}
				IReadOnlyList<string> p = m.ParameterAsStringList;
				string name = p[0];
				AdxDeviceModule item = new AdxDeviceModule(Owner, name);
				// Each new module queries its own trace level and state during discovery, which
				// adds two device round trips per module.
				item.FromDevice();
				buf.Add(item);
				index++;
			}

			items.Clear();
			items.AddRange(buf);
		}


		public string MeasRowName => Owner.Info.Name + StringTable.MDevInfoSerialNoPrefix + Owner.Info.SerialNo;


		private MeasRowUniqueCollection measRows;
		/// <summary>
		/// The collection is created once and reused across calls. Each call adds a new row per
		/// module, and each row probes up to 200 value indices.
		/// </summary>
		public MeasRowCollection MeasValuesFromDevice()
		{
			if (measRows == null)
			{
				measRows = new MeasRowUniqueCollection();
			}

			foreach (AdxDeviceModule module in Items)
			{
				MeasRow measRow = new MeasRow(module.Name);
				// Groups every module row under the device name followed by the serial number.
				measRow.Group = MeasRowName;
				for (int i = 0; i < 200; i++)
				{
					AdxMessage m = Owner.Transmit(string.Format(StringTable.MDevModuleMeasCmdFormat, module.Name, i), 3);
					if (StringTable.DevResultNone == m.Parameter)
					{
						break;
					}
					MeasValue value = MeasValue.ParseDeviceText(m.Parameter);
					measRow.AddOrReplace(value);
				}
				measRows.Add(measRow);
			}

			return measRows;
		}
	}
}
