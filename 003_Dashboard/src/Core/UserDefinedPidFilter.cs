using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Picks the user-defined PIDs out of a list of PIDs.
    /// </summary>
    public static class UserDefinedPidFilter
    {
        public static IEnumerable<ManufacturedItem> GetUserDefined(IEnumerable<PidCodepoint> pids)
        {
            List<ManufacturedItem> items = new List<ManufacturedItem>();
            foreach (PidCodepoint pid in pids)
            {
                ManufacturedItem item = pid as ManufacturedItem;
                if (item != null)
                {
                    items.Add(item);
                }
            }
            return items;
        }
    }
}
