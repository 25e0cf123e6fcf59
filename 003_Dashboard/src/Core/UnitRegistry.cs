using System;

namespace Core
{
    /// <summary>
    /// The units the program converts values into: the unit catalog and the categories the user
    /// chooses units from.
    /// </summary>
    public static class UnitRegistry
    {
        /// <summary>
        /// Builds the catalog and its categories once, at start: an entry that cannot be built
        /// fails here, not at the first value shown.
        /// </summary>
        public static void Initialize()
        {
            UnitCategories.GetAll();
        }
    }
}
