using System.Collections.ObjectModel;
using System.Linq;

namespace Norletec.Measurement
{
    /// <summary>
    /// The values of one measurement, at most one of each name, in the order they came.
    /// </summary>
    public class MeasRow : Collection<MeasValue>
    {
        public MeasRow(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string Group { get; set; }

        public MeasValue this[string name] => this.FirstOrDefault(v => v.Name == name);

        /// <summary>
        /// Adds the value, or replaces the value of the same name where the row has one.
        /// </summary>
        public void AddOrReplace(MeasValue value)
        {
            MeasValue old = this[value.Name];
            if (old == null) Add(value);
            else this[IndexOf(old)] = value;
        }

        /// <summary>
        /// Adds or replaces every value of the other row.
        /// </summary>
        public void AddOrReplace(MeasRow row)
        {
            foreach (MeasValue value in row) AddOrReplace(value);
        }
    }

    public class MeasRowCollection : Collection<MeasRow>
    {
    }

    /// <summary>
    /// Rows kept unique by group and name: a row added again replaces the values of the row
    /// already there.
    /// </summary>
    public class MeasRowUniqueCollection : MeasRowCollection
    {
        protected override void InsertItem(int index, MeasRow item)
        {
            MeasRow old = this.FirstOrDefault(r => r.Name == item.Name && r.Group == item.Group);
            if (old == null) base.InsertItem(index, item);
            else old.AddOrReplace(item);
        }
    }
}
