using System;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// One unit of a unit set: the conversion from the set's base unit (tjz), the label read once
    /// (tju), and the getters that give the label's text when asked (tjw, and tjy where an entry
    /// has a second one).
    /// </summary>
    public class Parameter
    {
        internal Func<double, double> tjz;
        internal string tju;
        internal Func<string> tjw;
        internal Func<string> tjy;

        /// <summary>
        /// The unit set keys its units by their labels.
        /// </summary>
        internal string Key
        {
            get { return tju; }
        }
    }
}
