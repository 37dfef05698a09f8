/*
 * Describes one named register value: its address, its register count, a content type tag, the
 * content object and a unit. The typed constructors fix the count and the tag: 1 register for
 * ushort and 2 for uint and for double, which is tagged float. For strings the caller gives the
 * count. AsMeasValue unboxes Content according to the tag and builds a MeasValue marked valid.
 */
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
		/// The general constructor does not check that the content matches the tag; AsMeasValue
		/// relies on the two agreeing.
		/// </summary>
		public ModbusValue(string name, ushort register_address, ushort register_count, string content_type, object content, string content_unit)
		{
			this.name = name;
			registerAddress = register_address;
			registerCount = register_count;
			contentType = content_type;
			Content = content;
			contentUnit = content_unit;
		}

		public ModbusValue(string name, ushort register_address, ushort content, string content_unit = "")
			: this(name, register_address, 1, ContentTypeUInt16, content, content_unit)
		{ }

		public ModbusValue(string name, ushort register_address, uint content, string content_unit = "")
			: this(name, register_address, 2, ContentTypeUInt32, content, content_unit)
		{ }

		/// <summary>
		/// A double is stored under the float tag and counts as two registers; AsMeasValue later
		/// unboxes it as double.
		/// </summary>
		public ModbusValue(string name, ushort register_address, double content, string content_unit = "")
			: this(name, register_address, 2, ContentTypeFloat, content, content_unit)
		{ }

		/// <summary>
		/// Strings vary in length, so the caller gives the register count; 10 characters would need
		/// 5 registers.
		/// </summary>
		public ModbusValue(string name, ushort register_address, ushort register_count, string content, string content_unit = "")
			: this(name, register_address, register_count, ContentTypeString, content, content_unit)
		{ }

		#endregion

		#region Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string name;
		public string Name { get => name; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly ushort registerAddress;
		public ushort RegisterAddress { get => registerAddress; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly ushort registerCount;
		public ushort RegisterCount { get => registerCount; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string contentType;
		public string ContentType { get => contentType; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private object content;
		/// <summary>
		/// Content is the only member that can change after construction. Unboxing needs the exact
		/// type, so setting an int on a uint16 value makes AsMeasValue throw InvalidCastException.
		/// </summary>
		public object Content { get => content; set => content = value; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string contentUnit;
		public string ContentUnit { get => contentUnit; }
		#endregion

		public MeasValue AsMeasValue
		{
			get
			{
				// The MeasValue name combines the register address and the name through a format
				// string.
				var name = string.Format(Strings.c10.bks, RegisterAddress, Name);
				switch (ContentType)
				{
					case ContentTypeUInt16: return new MeasValue(name, (ushort)Content, ContentUnit, States.Valid);
					case ContentTypeUInt32: return new MeasValue(name, (uint)Content, ContentUnit, States.Valid);
					case ContentTypeFloat: return new MeasValue(name, (double)Content, ContentUnit, States.Valid);
					case ContentTypeString: return new MeasValue(name, (string)Content, ContentUnit, States.Valid);
					// Unknown tags are treated like strings, so a non-string Content throws
					// InvalidCastException here, and a null Content passes through as null.
					default: return new MeasValue(name, (string)Content, ContentUnit, States.Valid);
				}
			}
		}
	}
}
