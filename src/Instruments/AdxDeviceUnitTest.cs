using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using App.Strings;

namespace Norletec.Instruments
{
	public class AdxDeviceUnitTestCollection
	{
		internal AdxDeviceUnitTestCollection(AdxDevice owner)
		{
			Owner = owner;
		}

		public AdxDevice Owner { get; }
		public IReadOnlyList<AdxDeviceUnitTest> Items { get; private set; } = new List<AdxDeviceUnitTest>();
		public IReadOnlyCollection<string> Groups => Items.Select(w => w.Group).Distinct().ToList();

		public IEnumerable<AdxDeviceUnitTest> FindbyGroup(string group) => Items.Where(w => w.Group == group);

		/// <summary>
		/// Each reply lists group, method, trivial name, description, source and line.
		/// </summary>
		public void FromDevice()
		{
			List<string> replies = Owner.TransmitList(i => string.Format(StringTable.MDevTestNameCmdFormat, i), 1000, 1);
			Items = replies.Select((text, i) => new AdxDeviceUnitTest(this, i, text.Split(StringTable.DevListSeparator))).ToList();
		}
	}

	/// <summary>
	/// One unit test of the instrument. Execute runs it on the instrument and reads its trace.
	/// </summary>
	public class AdxDeviceUnitTest
	{
		internal AdxDeviceUnitTest(AdxDeviceUnitTestCollection owner, int index, IReadOnlyList<string> p)
		{
			Owner = owner;
			Index = index;
			Group = p[0];
			Method = p[1];
			TrivialName = p[2];
			TrivialDesc = p[3];
			MethodSource = p[4];
			MethodLine = p[5];
		}

		public AdxDeviceUnitTestCollection Owner { get; }
		public int Index { get; }
		public string Group { get; }
		public string Method { get; }
		public string Fullname => Group + "." + Method;
		public string TrivialName { get; }
		public string TrivialDesc { get; }
		public string MethodSource { get; }
		public string MethodLine { get; }

		public bool IsComplete { get; private set; }
		public bool HasError { get; private set; }
		public TimeSpan TotalExecuteTime { get; private set; }
		public IReadOnlyList<AdxDeviceUnitTestTrace> Trace { get; private set; } = new List<AdxDeviceUnitTestTrace>();

		/// <summary>
		/// Raises the transmit timeout to <paramref name="timeout_s"/> seconds for the run; the
		/// caller resets it. A passed test is complete, a failed or broken one has an error.
		/// </summary>
		public void Execute(int timeout_s)
		{
			AdxDevice device = Owner.Owner;
			IsComplete = HasError = false;
			Trace = new List<AdxDeviceUnitTestTrace>();
			var sw = System.Diagnostics.Stopwatch.StartNew();
			try
			{
				device.TransmitTimeout = (uint)timeout_s * 1000;
				string result = device.Transmit(string.Format(StringTable.MDevTestRunCmdFormat, Index), 1).Parameter;
				Trace = device.TransmitList(i => string.Format(StringTable.MDevTestTraceCmdFormat, Index, i), 1000, 1)
					.Select(w => new AdxDeviceUnitTestTrace(w.Split(StringTable.DevListSeparator))).ToList();
				IsComplete = StringTable.DevResultPass == result;
				HasError = !IsComplete;
			}
			catch
			{
				HasError = true;
				throw;
			}
			finally
			{
				TotalExecuteTime = sw.Elapsed;
			}
		}

		public override string ToString() => Fullname;
	}

	/// <summary>
	/// One trace line of a unit test run: its level as a prefix, and its text.
	/// </summary>
	public class AdxDeviceUnitTestTrace
	{
		internal AdxDeviceUnitTestTrace(IReadOnlyList<string> p)
		{
			ColorPrefix = string.Format(StringTable.DevTraceColorPrefixFormat, p[0]);
			Message = p[1];
		}

		public string ColorPrefix { get; }
		public string Message { get; }
	}
}
