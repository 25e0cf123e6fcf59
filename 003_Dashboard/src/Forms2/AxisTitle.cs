using System;

namespace Forms2
{
    /// <summary>
    /// An axis title: the quantity shown on the axis and the unit it is measured in.
    /// </summary>
    public class AxisTitle
    {
        public AxisTitle(string name, string unit)
        {
            this.Name = name;
            this.Unit = unit;
        }

        public string Name { get; set; }

        public string Unit { get; set; }

        /// <summary>
        /// The name, followed by the unit in brackets when there is one.
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(this.Unit) ? this.Name : this.Name + " (" + this.Unit + ")";
        }
    }
}
