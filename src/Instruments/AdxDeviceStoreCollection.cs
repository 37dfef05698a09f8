/*
 * Lists the device's named data stores, reading each one's name, remarks and minimum event count,
 * and keeps them sorted by name. Well-known stores are reached through named properties. A write
 * delay set on the collection is passed to every current store and to stores created by later
 * discovery. FileContent builds one document from a header (timestamp, device name and serial
 * number) followed by each store's own content.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Norletec.Collections;
using Norletec.Xml;
using App.Strings;

namespace Norletec.Instruments
{
	public class AdxDeviceStoreCollection
	{
		private int writeDataDelay = 0;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly AdxDevice owner;
		/// <summary>
		/// These properties go through the indexer, so each returns null when the device did not
		/// report that store.
		/// </summary>
		public AdxDeviceStore StoreDeviceCounter { get => this[StringTable.LDevStoreNameDeviceCounter]; }
		public AdxDeviceStore StoreDeviceError { get => this[StringTable.LDevStoreNameDeviceError]; }
		public AdxDeviceStore StoreDeviceReport { get => this[StringTable.LDevStoreNameDeviceReport]; }
		public AdxDeviceStore StoreDeviceValues { get => this[StringTable.LDevStoreNameDeviceValues]; }
		public AdxDeviceStore StoreMeasValues { get => this[StringTable.LDevStoreNameMeasValues]; }
		public AdxDeviceStore StoreManConfig { get => this[StringTable.LDevStoreNameDeviceManConfig]; }

		public int WriteDataDelay
		{
			get
			{
				return this.writeDataDelay;
			}
			// The value is pushed to every existing store. During construction Items is still
			// empty, so only the field is set there.
			set
			{
				this.writeDataDelay = value;
				foreach (AdxDeviceStore store in Items)
					store.WriteDataDelay = this.writeDataDelay;
			}
		}





		internal AdxDeviceStoreCollection(AdxDevice owner)
		{
			this.owner = owner;
			WriteDataDelay = 0;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<AdxDeviceStore> items = new List<AdxDeviceStore>();
		public AdxDevice Owner { get => this.owner; }
		public IReadOnlyList<AdxDeviceStore> Items { get => this.items; }

		public IReadOnlyList<string> Names { get => new List<string>(Items.Select(w => w.Name)); }

		public AdxDeviceStore this[string name]
		{
			get
			{
				if (Items.Any(w => w.Name == name)) return Items.First(w => w.Name == name);
				return default;
			}

		}

		public bool Exists(string name) => Items.Any(w => w.Name == name);



		public void FromDevice()
		{
			int index = 0;
			var buf = new List<AdxDeviceStore>();
			while (true)
			{
				// Allows indices 0 to 100, the same bound as module discovery.
				if (100 < index) throw new Exception(StringTable.MDevStoreIndexoutOfRange);
				AdxMessage m = Owner.Transmit(string.Format(StringTable.MDevStoreNameCmdFormat, index), 1);

				if (StringTable.DevResultNone == m.Parameter)
				{
					break;
				}

				// The reply must hold at least three items. uint.Parse throws on negative or
				// non-numeric counts, which ends discovery with the previous Items kept.
				IReadOnlyList<string> p = m.ParameterAsStringList;
				string name = p[0];
				string remarks = p[1];
				uint min_event_count = uint.Parse(p[2]);
				AdxDeviceStore item = new AdxDeviceStore(Owner, name, remarks, min_event_count);
				// Copies the collection's delay onto each newly discovered store.
				item.WriteDataDelay = this.writeDataDelay;
				buf.Add(item);
				index++;
			}

			items.Clear();
			// Stores are ordered by name rather than device index, so a position in Items need not
			// match the index used to query it.
			items.AddRange(buf.OrderBy(w => w.Name));
		}



		public string SuggestedFiletitle
		{
			get
			{
				// DateTime.Now is read on every access, so the title and the date inside
				// FileContent can differ if they are taken at different moments.
				return $"{Owner.Info.Name}{StringTable.SymbolHyphen}{Owner.Info.SerialNo}{StringTable.SymbolHyphen}{DateTime.Now.FormatAsFilenamePart()}";
			}
		}

		public string FileContent
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(StringTable.StoreFileRootOpen);
				sb.Append(StringTable.StoreFileDateOpen + DateTime.Now.FormatAsFilenamePart() + StringTable.StoreFileDateClose);
				sb.Append(StringTable.StoreFileDeviceOpen + Owner.Info.Name + StringTable.StoreFileDeviceClose);
				sb.Append(StringTable.StoreFileSerialNoOpen + Owner.Info.SerialNo + StringTable.StoreFileSerialNoClose);
				// Stores are appended in name order, each contributing its own FileContent.
				foreach (AdxDeviceStore store in Items)
					sb.Append(store.FileContent);
				sb.Append(StringTable.StoreFileRootClose);
				return sb.ToString().WellFormat();
			}
		}

	}
}
