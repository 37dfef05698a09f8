/*
 * Models one module of the report: name, state and error count as attributes, plus nested error
 * and value collections as child elements. Parsing refills the two collections in place, and
 * ToXElement writes attributes and children back in the same layout. EventDuration is a lookup by
 * name in Values.
 */
using System;
using System.Xml.Linq;

namespace Norletec.Instruments.AdxReport
{
    public class ModuleItem : BaseItem
    {
        #region FIELDS
        private string state = string.Empty;
        private uint errorsCount = 0;
        /// <summary>
        /// Both collections are created once and never replaced; FromXElement refills them, so
        /// references callers hold stay valid across reparses.
        /// </summary>
        private readonly ErrorCollection errors = new ErrorCollection();
        private readonly ValueCollection values = new ValueCollection();
        #endregion FIELDS

        #region CONSTRUCTOR
        public ModuleItem(XElement xelement)
            : base()
        {
            FromXElement(xelement);
        }
        #endregion CONSTRUCTOR

        #region PUBLIC
        public override void FromXElement(XElement xelement)
        {
            this.Name = xelement.Attribute(Names.Name).Value;
            this.State = xelement.Attribute(Names.ModuleState).Value;
            // The error count comes from an attribute that shares its name with the ErrorDetails
            // child element; the two are parsed separately and the count is not checked against
            // Errors.
            this.ErrorsCount = uint.Parse(xelement.Attribute(Names.ErrorDetails).Value);
            // Element returns null when the child is absent, and the collection's FromXElement
            // then throws, so both ErrorDetails and Values children are required.
            this.Errors.FromXElement(xelement.Element(Names.ErrorDetails));
            this.Values.FromXElement(xelement.Element(Names.Values));
        }

        public override XElement ToXElement()
        {
            XElement xelement = new XElement(Names.ModuleItem);
            xelement.SetAttributeValue(Names.Name, Name);
            xelement.SetAttributeValue(Names.ModuleState, State);
            xelement.SetAttributeValue(Names.ErrorDetails, ErrorsCount.ToDeviceString());
            xelement.Add(Errors.ToXElement());
            xelement.Add(Values.ToXElement());
            return xelement;
        }
        #endregion PUBLIC

        #region PROPERTIES
        public string State
        {
            get { return this.state; }
            protected set { this.state = value; }
        }

        public uint ErrorsCount
        {
            get { return this.errorsCount; }
            protected set { this.errorsCount = value; }
        }

        public ErrorCollection Errors
        {
            get { return this.errors; }
        } 

        public ValueCollection Values
        {
            get { return this.values; }
        }

        public ValueItem EventDuration
        {
            // Returns null when no value of that name exists, since the string indexer yields
            // default.
            get { return Values[Names.EventDuration]; }
        }
        #endregion PROPERTIES
    }
}
