/*
 * Parses every ModuleItem child of a given element into a ModuleItem list and writes them back
 * under a Modules element; with no empty constructor, construction always parses.
 */
using System.Linq;
using System.Xml.Linq;

namespace Norletec.Instruments.AdxReport
{
    public class ModuleCollection : ItemCollection<ModuleItem>
    {
        #region CONSTRUCTOR
        public ModuleCollection(XElement xelement)
            : base(Names.Modules)
        {
            FromXElement(xelement);
        }
        #endregion CONSTRUCTOR

        #region PUBLIC
        public override void FromXElement(XElement xelement)
        {
            // Clearing first makes a second call replace the modules rather than add to them.
            Items.Clear();
            Items.AddRange(xelement.Elements(Names.ModuleItem).Select(e => new ModuleItem(e)));
        }

        public override XElement ToXElement()
        {
            return new XElement(Names.Modules, Items.Select(item => item.ToXElement()));
        }
        #endregion
    }
}
