/*
 * Generic list of report items that is itself a BaseItem, so collections can nest inside items. It
 * enumerates its Items, parses children named ItemTagName by calling each TItem's one-XElement
 * constructor through reflection, and serializes them under an element named by Name. Both
 * indexers return default instead of throwing when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Norletec.Instruments.AdxReport
{
    public class ItemCollection<TItem> : BaseItem,
            IEnumerable<TItem>
        where TItem : BaseItem
    {
        #region CONSTRUCTOR
        public ItemCollection(string name)
            : base()
        {
            Items = new List<TItem>();
            // ItemTagName starts empty, so the base FromXElement relies on a subclass to set it;
            // the subclasses shown override FromXElement instead.
            ItemTagName = string.Empty;
            Name = name;
        }
        #endregion CONSTRUCTOR

        #region PUBLIC
        public List<TItem> Items { get; }

        public string ItemTagName { get; protected set; }

        public IEnumerator<TItem> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        public override void FromXElement(XElement xelement)
        {
            Items.Clear();
            // Activator needs TItem to have a public constructor taking one XElement; without it
            // the call throws when AddRange enumerates the query.
            var items = xelement.Elements(ItemTagName).Select(e => (TItem)Activator.CreateInstance(typeof(TItem), new object[] { e }));
            Items.AddRange(items);
        }

        public override XElement ToXElement()
        {
            return new XElement(Name, Items.Select(item => item.ToXElement()));
        }
        #endregion PUBLIC

        public TItem this[int index]
        {
            get
            {
                // Only the upper bound is checked: index 5 on three items gives default, but a
                // negative index reaches the List and throws ArgumentOutOfRangeException.
                if (index < Items.Count)
                    return Items[index];
                else
                    return default(TItem);
            }
        }

        public TItem this[string name]
        {
            get
            {
                TItem value = default(TItem);
                // Matching is by exact, case-sensitive Name; with duplicates the first in list
                // order wins, and no match gives default.
                var items = from item in this where item.Name == name select item;
                if (items.Any())
                    value = items.First();
                return value;
            }
        }
    }
}
