using System;

namespace Vehicles
{
    /// <summary>
    /// Data of a required update.
    /// </summary>
    public class UpdateRequiredEventArgs : EventArgs
    {
        private readonly string message;

        public UpdateRequiredEventArgs(string message)
        {
            this.message = message;
        }

        /// <summary>
        /// The text telling the user what must be updated.
        /// </summary>
        public string Message
        {
            get { return message; }
        }
    }
}
