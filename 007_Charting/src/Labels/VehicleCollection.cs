using System.Collections.Generic;

namespace Labels
{
    /// <summary>
    /// The stored vehicles.
    /// </summary>
    public class VehicleCollection : List<VehicleSerializer>
    {
        public int GetCount()
        {
            return Count;
        }

        public BindingRange GetRange()
        {
            return new BindingRange(Count);
        }
    }
}
