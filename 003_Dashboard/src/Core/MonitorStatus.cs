using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The status read along with trouble codes: the malfunction indicator lamp, the code that
    /// stored the freeze frame, and the data groups read with it.
    /// </summary>
    public class MonitorStatus
    {
        private readonly string milStatus;
        private readonly TroubleCode freezeFrameCode;
        private readonly List<Snapshot> dataGroups;

        public MonitorStatus(string milStatus, TroubleCode freezeFrameCode, IEnumerable<Snapshot> dataGroups)
        {
            this.milStatus = milStatus;
            this.freezeFrameCode = freezeFrameCode;
            this.dataGroups = dataGroups != null ? new List<Snapshot>(dataGroups) : new List<Snapshot>();
        }

        /// <summary>
        /// The lamp's state as shown.
        /// </summary>
        public string GetMilStatus()
        {
            return milStatus;
        }

        /// <summary>
        /// Null when no freeze frame is stored.
        /// </summary>
        public TroubleCode GetFreezeFrameCode()
        {
            return freezeFrameCode;
        }

        public List<Snapshot> GetDataGroups()
        {
            return dataGroups;
        }
    }
}
