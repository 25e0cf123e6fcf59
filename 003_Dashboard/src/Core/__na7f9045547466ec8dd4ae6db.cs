using System;

namespace Core
{
    /// <summary>
    /// Vehicle information.
    /// </summary>
    public class __na7f9045547466ec8dd4ae6db
    {
        private readonly StorageDocument units;

        public __na7f9045547466ec8dd4ae6db(StorageDocument units)
        {
            this.units = units;
        }

        /// <summary>
        /// The units the vehicle's values are shown in.
        /// </summary>
        public StorageDocument __n86bea3946b11e12937757ea7()
        {
            return units;
        }
    }
}
