/*
 * Holds the ValueItem entries found as Value-named children of an element, replacing earlier
 * contents on each parse, and writes them back under a Values element.
 */
using System.Linq;
using System.Xml.Linq;

namespace Norletec.Instruments.AdxReport
{
    public class ValueCollection : ItemCollection<ValueItem>
    {
        #region CONSTRUCTOR
        /// <summary>
        /// The empty form is used by ModuleItem's field initializer before the first parse.
        /// </summary>
        public ValueCollection()
            : base(Names.Values)
        {
        }

        public ValueCollection(XElement xelement)
            : base(Names.Values)
        {
            FromXElement(xelement);
        }
        #endregion CONSTRUCTOR

        #region PUBLIC
        public override void FromXElement(XElement xelement)
        {
            Items.Clear();
            Items.AddRange(xelement.Elements(Names.Value).Select(e => new ValueItem(e)));
        }

        public override XElement ToXElement()
        {
            return new XElement(Names.Values, Items.Select(item => item.ToXElement()));
        }
        #endregion
    }
}
