using System;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// A link to the adapter, opened with the given connection options.
    /// </summary>
    internal abstract class Channel : IDisposable
    {
        protected readonly ad.ConnectionOptions options;

        protected Channel(ad.ConnectionOptions options)
        {
            this.options = options;
        }

        public abstract void Dispose();
    }
}
