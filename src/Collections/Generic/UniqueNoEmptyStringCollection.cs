using System.Collections.ObjectModel;
using System.Linq;

namespace Norletec.Collections.Generic
{
    /// <summary>
    /// Strings without empty ones and without repeats, at most MaxCount of them: a string added
    /// again moves to its new place, and beyond MaxCount the last strings are dropped.
    /// </summary>
    public class UniqueNoEmptyStringCollection : Collection<string>
    {
        public UniqueNoEmptyStringCollection(int maxcount)
        {
            MaxCount = maxcount;
        }

        public int MaxCount { get; }

        public string FirstItem => Count == 0 ? null : this[0];

        public void InsertAtFirst(string item) => Insert(0, item);

        public string[] ToArray() => Items.ToArray();

        protected override void InsertItem(int index, string item)
        {
            if (string.IsNullOrEmpty(item)) return;
            int old = IndexOf(item);
            if (old >= 0)
            {
                RemoveAt(old);
                if (old < index) index--;
            }
            base.InsertItem(index, item);
            while (Count > MaxCount) RemoveAt(Count - 1);
        }
    }
}
