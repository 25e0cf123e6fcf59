using System;

namespace Licensing
{
    /// <summary>
    /// The details a licence is validated against, and that an activation request reports.
    /// </summary>
    public abstract class ValidationTargets
    {
        /// <summary>
        /// The publisher of the client.
        /// </summary>
        public abstract Publisher Product { get; }

        /// <summary>
        /// The client's version.
        /// </summary>
        public abstract string ProductId { get; }

        /// <summary>
        /// The machine the client runs on; a licence bound to another machine fails.
        /// </summary>
        public abstract string Limits { get; }

        /// <summary>
        /// The client's platform.
        /// </summary>
        public abstract ClientPlatform cZb { get; }
    }
}
