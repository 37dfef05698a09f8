using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Xml.Linq;
using App.Strings;

namespace Norletec.Instruments
{
	/// <summary>
	/// One store of the instrument. Read fetches type, access, size and content; the content is
	/// edited in ContentCurrent and sent back by Write in pieces of ChunkSize characters.
	/// </summary>
	public class AdxDeviceStore
	{
		public const int ChunkSize = 128;

		internal AdxDeviceStore(AdxDevice owner, string name, string remarks, uint min_event_count)
		{
			Owner = owner;
			Name = name;
			Remarks = remarks;
			MinEventCount = min_event_count;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public AdxDevice Owner { get; }
		public string Name { get; }
		public string Remarks { get; }
		public uint MinEventCount { get; }
		/// <summary>
		/// Milliseconds between two written pieces.
		/// </summary>
		public int WriteDataDelay { get; set; }

		public string Type { get; private set; } = string.Empty;
		public string Access { get; private set; } = string.Empty;
		public uint MaxByteSize { get; private set; }
		public bool HasReaded { get; private set; }
		public bool CanWrite => Access.Contains(StringTable.DevAccessWrite);
		public bool CanDefault => Access.Contains(StringTable.DevAccessDefault);

		public string ContentOriginal { get; private set; } = string.Empty;
		public string ContentCurrent { get; set; } = string.Empty;
		public bool HasContentChanged => ContentCurrent != ContentOriginal;

		public void Read()
		{
			IReadOnlyList<string> p = Owner.Transmit(string.Format(StringTable.MDevStoreInfoCmdFormat, Name), 1).ParameterAsStringList;
			Type = p[0];
			Access = p[1];
			MaxByteSize = uint.Parse(p[2]);
			int limit = (int)MaxByteSize / ChunkSize + 2;
			ContentOriginal = ContentCurrent = string.Concat(Owner.TransmitList(i => string.Format(StringTable.MDevStoreDataCmdFormat, Name, i), limit, 3));
			HasReaded = true;
		}

		/// <summary>
		/// Sends ContentCurrent piece by piece, then lets the instrument save it.
		/// </summary>
		public void Write()
		{
			for (int i = 0; i * ChunkSize < ContentCurrent.Length; i++)
			{
				if (i > 0) Thread.Sleep(WriteDataDelay);
				string chunk = ContentCurrent.Substring(i * ChunkSize, Math.Min(ChunkSize, ContentCurrent.Length - i * ChunkSize));
				Owner.Transmit(string.Format(StringTable.MDevStoreWriteCmdFormat, Name, i, chunk), 1);
			}
			Owner.Transmit(string.Format(StringTable.MDevStoreSaveCmdFormat, Name), 1);
		}

		/// <summary>
		/// Restores the instrument's default content and reads the store again.
		/// </summary>
		public void Default()
		{
			Owner.Transmit(string.Format(StringTable.MDevStoreDefaultCmdFormat, Name), 1);
			Read();
		}

		public string SuggestedFiletitle => Owner.Info.Name + StringTable.SymbolHyphen + Owner.Info.SerialNo + StringTable.SymbolHyphen + Name + StringTable.SymbolHyphen + DateTime.Now.FormatAsFilenamePart();

		public string FileContent => new XElement(StringTable.StoreFileElement, new XAttribute(StringTable.StoreFileName, Name), new XAttribute(StringTable.StoreFileType, Type), ContentCurrent).ToString();

		public override string ToString() => Name;
	}
}
