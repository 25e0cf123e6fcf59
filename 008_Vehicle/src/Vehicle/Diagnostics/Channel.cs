using System;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// A link to the adapter, opened with the given connection options.
    /// </summary>
    internal abstract class Channel : IDisposable
    {
        protected readonly AdapterConnection.ConnectionOptions options;

        protected Channel(AdapterConnection.ConnectionOptions options)
        {
            this.options = options;
        }

        public abstract void Dispose();
    }
}
