using System;

namespace Core
{
    /// <summary>
    /// Vehicle information: the unit choices the vehicle's values are shown in, as they stood
    /// when they changed.
    /// </summary>
    public class VehicleInformationChangedEventArgs
    {
        private readonly StorageDocument document;

        public VehicleInformationChangedEventArgs(StorageDocument document)
        {
            this.document = document;
        }

        /// <summary>
        /// The unit document.
        /// </summary>
        public StorageDocument GetUnitDocument()
        {
            return document;
        }
    }
}
