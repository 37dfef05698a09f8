/*
 * Represents one named error counter read from the Name and Value attributes of an element,
 * written back as an ErrorDetail element, and offered as a MeasValue in the Valid state.
 */
using System;
using System.Xml.Linq;

namespace Norletec.Instruments.AdxReport
{
    public class ErrorItem : BaseItem
    {
        #region FIELDS
        private uint count = 0;
        #endregion FIELDS

        #region CONSTRUCTOR
        public ErrorItem(XElement xelement)
            : base()
        {
            // The tag name set here is at once overwritten by the Name attribute in FromXElement.
            Name = Names.ErrorDetail;
            FromXElement(xelement);
        }
        #endregion CONSTRUCTOR

        #region PUBLIC
        public override void FromXElement(XElement xelement)
        {
            Name = xelement.Attribute(Names.Name).Value;
            // A missing Name or Value attribute throws on .Value, and uint.Parse throws on a
            // negative or non-numeric Value.
            Count = uint.Parse(xelement.Attribute(Names.Value).Value);
        }

        public override XElement ToXElement()
        {
            XElement xelement = new XElement(Names.ErrorDetail);
            xelement.SetAttributeValue(Names.Name, Name);
            xelement.SetAttributeValue(Names.Value, Count.ToDeviceString());
            return xelement;
        }
        #endregion PUBLIC

        #region PROPERTIES
        /// <summary>
        /// Count of particular detected error.
        /// </summary>
        public uint Count
        {
            get { return this.count; }
            protected set { this.count = value; }
        }

        public Measurement.MeasValue AsMeasValue
        {
            // A new MeasValue is built on each read, so it reflects the current Name and Count.
            get { return new Measurement.MeasValue(Name, Count, Measurement.States.Valid); }
        }
        #endregion PROPERTIES
    }
}
