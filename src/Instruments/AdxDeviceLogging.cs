using System.Collections.Generic;
using System.Linq;
using App.Strings;

namespace Norletec.Instruments
{
	/// <summary>
	/// The log of the instrument: the layout of its records and the records themselves, read as
	/// bytes and decoded into items.
	/// </summary>
	public class AdxDeviceLogging
	{
		internal AdxDeviceLogging(AdxDevice owner)
		{
			Owner = owner;
		}

		public AdxDevice Owner { get; }
		internal List<byte> _content = new List<byte>();

		public int LogItemSize { get; private set; }
		public IReadOnlyList<string> LogItemNames { get; private set; } = new List<string>();
		public IReadOnlyList<string> LogItemUnits { get; private set; } = new List<string>();
		public IReadOnlyList<string> LogItemSrcTypes { get; private set; } = new List<string>();
		public IReadOnlyList<string> LogItemDstTypes { get; private set; } = new List<string>();
		public IReadOnlyList<string> LogItemDividers { get; private set; } = new List<string>();
		public IReadOnlyList<AdxDeviceLoggingItemT> Items { get; private set; } = new List<AdxDeviceLoggingItemT>();

		/// <summary>
		/// Each field reply lists name, unit, source type, destination type and divider; each
		/// record comes as hex.
		/// </summary>
		public void FromDevice()
		{
			LogItemSize = (int)Owner.Transmit(StringTable.MDevLogSizeCmd, 1).ParameterAsLong;
			List<string[]> fields = Owner.TransmitList(i => string.Format(StringTable.MDevLogItemCmdFormat, i), 100, 1)
				.Select(w => w.Split(StringTable.DevListSeparator)).ToList();
			LogItemNames = fields.Select(w => w[0]).ToList();
			LogItemUnits = fields.Select(w => w[1]).ToList();
			LogItemSrcTypes = fields.Select(w => w[2]).ToList();
			LogItemDstTypes = fields.Select(w => w[3]).ToList();
			LogItemDividers = fields.Select(w => w[4]).ToList();
			_content = Owner.TransmitList(i => string.Format(StringTable.MDevLogDataCmdFormat, i), 100000, 3)
				.SelectMany(w => w.FromHexString()).ToList();
			var items = new List<AdxDeviceLoggingItemT>();
			for (int i = 0; ; i++)
			{
				var item = new AdxDeviceLoggingItemT(this);
				if (!item.FromContent(i)) break;
				items.Add(item);
			}
			Items = items;
		}
	}
}
