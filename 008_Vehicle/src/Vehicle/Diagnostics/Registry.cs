using System.Collections.Generic;

namespace Vehicle.Diagnostics
{
    public static partial class Registry
    {

        /// <summary>
        /// The test database holds no entries until entries are added; this build ships no database
        /// file to read them from.
        /// </summary>
        private static void LoadData()
        {
            dataFromFile = new List<StatusFlags>();
        }
    }
}
