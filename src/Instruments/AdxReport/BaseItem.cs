/*
 * Abstract base for report items that round-trip between an object and an XElement: subclasses
 * parse in FromXElement, rebuild in ToXElement, and may set Name.
 */
using System.Xml.Linq;

namespace Norletec.Instruments.AdxReport
{
    public abstract class BaseItem
    {
        public abstract void FromXElement(XElement xelement);
        public abstract XElement ToXElement();

        #region FIELDS
        private string name = string.Empty;
        #endregion FIELDS

        #region PUBLIC
        public string Name 
        { 
            get { return this.name; }
            protected set { this.name = value; }
        } 
        #endregion PUBLIC
    }
}
