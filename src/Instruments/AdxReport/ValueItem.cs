/*
 * Represents one named reading with a string value and a unit, parsed from attributes and written
 * back as a Value element; AsMeasValue wraps it as a MeasValue in the Valid state.
 */
using System;
using System.Xml.Linq;

namespace Norletec.Instruments.AdxReport
{
    public class ValueItem : BaseItem
    {
        public string Value
        {
            get { return this.value; }
            protected set { this.value = value; }
        }

        public string Unit
        {
            get { return this.unit; }
            protected set { this.unit = value; }
        }

        public Norletec.Measurement.MeasValue AsMeasValue
        {
            get { return new Measurement.MeasValue(Name, Value, Unit, Measurement.States.Valid); }
        }

        #region FIELDS
        private string value = string.Empty;
        private string unit = string.Empty;
        #endregion FIELDS

        #region CONSTRUCTOR
        public ValueItem(XElement xelement) 
        {
            FromXElement(xelement);
        }
        #endregion CONSTRUCTOR

        #region PUBLIC
        public override void FromXElement(XElement xelement)
        {
            // Name and Value attributes are required; a missing one throws on .Value.
            Name = xelement.Attribute(Names.Name).Value;
            Value = xelement.Attribute(Names.Value).Value;
            // Unit is optional: an absent attribute gives Names.None, so Unit is not null after
            // parsing.
            Unit = xelement.Attribute(Names.Unit)?.Value ?? Names.None;
        }

        public override XElement ToXElement()
        {
            XElement xelement = new XElement(Names.Value);
            xelement.SetAttributeValue(Names.Name, Name);
            xelement.SetAttributeValue(Names.Value, Value);
            /// Intentionally there is no precondition.
            xelement.SetAttributeValue(Names.Unit, Unit);
            return xelement;
        }
        #endregion PUBLIC
    }
}
