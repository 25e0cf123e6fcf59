using Units;

namespace App.Search
{
    /// <summary>
    /// An item whose value is shown in units that a unit source picks.
    /// </summary>
    public interface IUnitReference
    {
        /// <summary>
        /// The units the item is shown in under the unit source.
        /// </summary>
        string ReferenceFor(IUnitSource unitSource);
    }
}
