using System;

namespace Core
{
    /// <summary>
    /// Vehicle information: the unit choices the vehicle's values are shown in, as they stood
    /// when they changed.
    /// </summary>
    public class __na7f9045547466ec8dd4ae6db
    {
        private readonly StorageDocument document;

        public __na7f9045547466ec8dd4ae6db(StorageDocument document)
        {
            this.document = document;
        }

        /// <summary>
        /// The unit document.
        /// </summary>
        public StorageDocument __n86bea3946b11e12937757ea7()
        {
            return document;
        }
    }
}
