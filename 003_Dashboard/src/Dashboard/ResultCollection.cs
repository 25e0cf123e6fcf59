using System.Collections.Generic;

namespace Dashboard
{
    /// <summary>
    /// Holds the list it was given without copying, so changes by the caller show through Items.
    /// </summary>
    internal class ResultCollection
    {
        private List<global::B.L> items;

        public ResultCollection(List<global::B.L> items)
        {
            this.items = items;
        }

        public List<global::B.L> Items
        {
            get { return this.items; }
        }
    }
}
