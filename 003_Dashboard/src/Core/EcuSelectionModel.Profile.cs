using System;

namespace Core
{
    public partial class EcuSelectionModel
    {
        /// <summary>
        /// The unit document, under the name the fuel report reads the active profile's by.
        /// </summary>
        public StorageDocument GetDocument()
        {
            return GetUnitDocument();
        }
    }
}
