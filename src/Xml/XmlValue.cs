/*
 * Pairs integer values with their XML text. Each XmlValue<T> subclass formats its Value to a
 * string and parses a string back into Value, reporting success with a bool. The int version uses
 * the invariant culture both ways, while the uint version uses the current culture's defaults.
 */
using System.Data.SqlTypes;
using System.Globalization;

namespace Norletec.Xml
{
    public class XmlValueInt : XmlValue<int>
    {
        public XmlValueInt(int value) : base(value)
        {
            Value = value;
        }

        public override bool TryFormat(ref string xmltext)
        {
            xmltext = Value.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        public override bool TryParse(string xmltext)
        {
            try
            {
                // Parse uses the invariant culture and throws on null, empty, non-numeric or
                // out-of-range text; any failure returns false and leaves Value unchanged.
                Value = int.Parse(xmltext, CultureInfo.InvariantCulture);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    public class XmlValueUInt : XmlValue<uint>
    {
        public XmlValueUInt(uint value) : base(value)
        {
            Value = value;
        }

        public override bool TryFormat(ref string xmltext)
        {
            xmltext = Value.ToString();
            return true;
        }

        public override bool TryParse(string xmltext)
        {
            try
            {
                // Any failure, such as null, a negative number or text above uint.MaxValue, is
                // caught and returns false, leaving Value unchanged.
                Value = uint.Parse(xmltext);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
