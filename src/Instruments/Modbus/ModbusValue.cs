using Norletec.Measurement;

using System.Diagnostics;

namespace Norletec.Instruments.Modbus
{
	public class ModbusValue
	{
		public const string ContentTypeUInt16 = "uint16";
		public const string ContentTypeUInt32 = "uint32";
		public const string ContentTypeFloat = "float";
		public const string ContentTypeString = "string";

		#region Constructor

		/// <summary>
		/// RegisterCount and ContentType are not checked against each other or against the type of
		/// Content.
		/// </summary>
		public ModbusValue(string name, ushort register_address, ushort register_count, string content_type, object content, string content_unit)
		{
			ban = name;
			bao = register_address;
			bap = register_count;
			baq = content_type;
			Content = content;
			bas = content_unit;
		}

		/// <summary>
		/// A uint16 value takes one register.
		/// </summary>
		public ModbusValue(string name, ushort register_address, ushort content, string content_unit = "")
			: this(name, register_address, 1, ContentTypeUInt16, content, content_unit)
		{ }

		/// <summary>
		/// uint32 and float values take two registers each.
		/// </summary>
		public ModbusValue(string name, ushort register_address, uint content, string content_unit = "")
			: this(name, register_address, 2, ContentTypeUInt32, content, content_unit)
		{ }

		public ModbusValue(string name, ushort register_address, double content, string content_unit = "")
			: this(name, register_address, 2, ContentTypeFloat, content, content_unit)
		{ }

		public ModbusValue(string name, ushort register_address, ushort register_count, string content, string content_unit = "")
			: this(name, register_address, register_count, ContentTypeString, content, content_unit)
		{ }

		#endregion

		#region Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string ban;
		public string Name { get => ban; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly ushort bao;
		public ushort RegisterAddress { get => bao; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly ushort bap;
		public ushort RegisterCount { get => bap; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string baq;
		public string ContentType { get => baq; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private object bar;
		public object Content { get => bar; set => bar = value; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string bas;
		public string ContentUnit { get => bas; }
		#endregion

		/// <summary>
		/// Content must box the exact type its ContentType names, or the unboxing cast throws; a
		/// double passed to the float constructor stays a double.
		/// </summary>
		public MeasValue AsMeasValue
		{
			get
			{
				var name = string.Format(Strings.c10.bks, RegisterAddress, Name);
				switch (ContentType)
				{
					case ContentTypeUInt16: return new MeasValue(name, (ushort)Content, ContentUnit, States.Valid);
					case ContentTypeUInt32: return new MeasValue(name, (uint)Content, ContentUnit, States.Valid);
					case ContentTypeFloat: return new MeasValue(name, (double)Content, ContentUnit, States.Valid);
					case ContentTypeString: return new MeasValue(name, (string)Content, ContentUnit, States.Valid);
					// An unknown content type is read as a string, so Content must then be a
					// string.
					default: return new MeasValue(name, (string)Content, ContentUnit, States.Valid);
				}
			}
		}
	}
}
