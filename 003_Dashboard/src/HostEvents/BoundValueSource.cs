using System;

using Core;

namespace HostEvents
{
    /// <summary>
    /// A value source bound to one PID.
    /// </summary>
    public abstract class BoundValueSource : DataMapping
    {
        private readonly PidCodepoint pid;

        protected BoundValueSource(PidCodepoint pid)
        {
            this.pid = pid;
        }

        public PidCodepoint GetPid()
        {
            return pid;
        }

        /// <summary>
        /// The bound PID's value as text, in the units the document sets.
        /// </summary>
        public override string GetTextFor(StorageDocument document)
        {
            // Phase B: needs the OBD core's value conversion of a PID.
            throw new NotImplementedException();
        }
    }
}
