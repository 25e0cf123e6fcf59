using System;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// One unit of a unit set: the conversion from the set's base unit (Conversion), the label read once
    /// (Label), and the getters that give the label's text when asked (LabelText, and SecondLabelText where an entry
    /// has a second one).
    /// </summary>
    public class Parameter
    {
        internal Func<double, double> Conversion;
        internal string Label;
        internal Func<string> LabelText;
        internal Func<string> SecondLabelText;

        /// <summary>
        /// The unit set keys its units by their labels.
        /// </summary>
        internal string Key
        {
            get { return Label; }
        }
    }
}
