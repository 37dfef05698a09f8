using System.Globalization;

namespace Norletec.Measurement
{
    /// <summary>
    /// The state of a measured value.
    /// </summary>
    public enum States
    {
        Invalid,
        Valid
    }

    /// <summary>
    /// One named measured value with its unit, its limits and its state.
    /// </summary>
    public class MeasValue
    {
        public MeasValue(string name, object value, States state) : this(name, value, string.Empty, state) { }

        public MeasValue(string name, object value, string unit, States state) : this(name, value, unit, null, null, state) { }

        public MeasValue(string name, object value, string unit, object minimum, object maximum, States state)
        {
            Name = name;
            Value = value;
            Unit = unit ?? string.Empty;
            Minimum = minimum;
            Maximum = maximum;
            State = state;
        }

        public string Name { get; }
        public object Value { get; }
        public string Unit { get; }
        public object Minimum { get; }
        public object Maximum { get; }
        public States State { get; }

        /// <summary>
        /// Reads a value as the instrument sends it: "name=value unit", the unit being optional.
        /// A number is kept as double, any other value as text; text without '=' is an invalid
        /// value of that name.
        /// </summary>
        public static MeasValue ParseDeviceText(string text)
        {
            int equal = text.IndexOf('=');
            if (equal < 0) return new MeasValue(text.Trim(), string.Empty, States.Invalid);
            string name = text.Substring(0, equal).Trim();
            string rest = text.Substring(equal + 1).Trim();
            int space = rest.IndexOf(' ');
            string value = space < 0 ? rest : rest.Substring(0, space);
            string unit = space < 0 ? string.Empty : rest.Substring(space + 1).Trim();
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                return new MeasValue(name, number, unit, States.Valid);
            return new MeasValue(name, value, unit, States.Valid);
        }

        public override string ToString()
        {
            string value = Value is double d ? d.ToString(CultureInfo.InvariantCulture) : Value?.ToString();
            return (Name + "=" + value + " " + Unit).TrimEnd();
        }
    }
}
