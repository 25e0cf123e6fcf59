using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the options: the unit document now in force.
    /// </summary>
    public class OptionsChangedEventArgs : EventArgs
    {
        public OptionsChangedEventArgs(StorageDocument document)
        {
            Document = document;
        }

        /// <summary>
        /// The document that says the unit each kind of value is shown in.
        /// </summary>
        public StorageDocument Document { get; private set; }
    }
}
