/*
 * Parses each ErrorDetail child of a given element into an ErrorItem list, replacing earlier
 * contents, and writes the list back under an ErrorDetails element.
 */
using System.Linq;
using System.Xml.Linq;

namespace Norletec.Instruments.AdxReport
{
    public class ErrorCollection : ItemCollection<ErrorItem>
    {
        #region CONSTRUCTOR
        /// <summary>
        /// The empty form starts with no items; ModuleItem builds one this way and fills it later
        /// through FromXElement.
        /// </summary>
        public ErrorCollection()
            : base(Names.ErrorDetails)
        {
        }

        public ErrorCollection(XElement xelement)
            : base(Names.ErrorDetails)
        {
            FromXElement(xelement);
        }
        #endregion CONSTRUCTOR

        #region PUBLIC
        public override void FromXElement(XElement xelement)
        {
            // Clearing first makes a repeated parse replace the items rather than append to them.
            Items.Clear();
            Items.AddRange(xelement.Elements(Names.ErrorDetail).Select(e => new ErrorItem(e)));
        }

        public override XElement ToXElement()
        {
            return new XElement(Names.ErrorDetails, Items.Select(item => item.ToXElement()));
        }
        #endregion
    }
}
