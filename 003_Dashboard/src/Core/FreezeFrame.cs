using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// A freeze frame read from the vehicle: the code that stored it, the codes read with it, and
    /// the frames of parameter values.
    /// </summary>
    public class FreezeFrame
    {
        public FreezeFrame(TroubleCode codeData, List<TroubleCode> codes, List<Snapshot> snapshots)
        {
            CodeData = codeData;
            Codes = codes;
            Snapshots = snapshots ?? new List<Snapshot>();
        }

        /// <summary>
        /// The code that stored the frame; null when the vehicle reported none.
        /// </summary>
        public TroubleCode CodeData { get; private set; }

        /// <summary>
        /// The trouble codes read with the frame; null when they were not read.
        /// </summary>
        public List<TroubleCode> Codes { get; private set; }

        public List<Snapshot> Snapshots { get; private set; }
    }
}
