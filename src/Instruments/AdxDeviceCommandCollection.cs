/*
 * Reads the device's command names into a list, querying one index at a time until the device
 * answers with the none result or a transmission fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Norletec.Collections;
using App.Strings;

namespace Norletec.Instruments
{
	public class AdxDeviceCommandCollection
	{
		internal AdxDeviceCommandCollection(AdxDevice owner)
		{
			this.owner = owner;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly AdxDevice owner;
		public AdxDevice Owner { get => this.owner; }

		private List<string> items = new List<string>();
		public IReadOnlyCollection<string> Items { get => items; }

		public void FromDevice()
		{
			items.Clear();
			// Indices 0 to 99 are queried. A failed transmit or the none result returns and keeps
			// the names read so far, while 100 answered names reach the exception below.
			for (int i = 0; i < 100; i++)
			{
				AdxMessage sendM = new AdxMessage(string.Format(StringTable.MDevCommandNameCmdFormat, i));
				if (!Owner.TryTransmit(sendM, out AdxMessage receiveM, 1)) return;
				if (StringTable.DevResultNone == receiveM.Parameter) return;
				items.Add(receiveM.Parameter);
			}
			throw new Exception(StringTable.MDevCommandIndexOutOfRange);
		}

	}
}
