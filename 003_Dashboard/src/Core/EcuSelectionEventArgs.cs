using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Asks the user to pick one of several ECUs. The ECU preselected is the first found; the
    /// pick made on these arguments is the one the connection sends to.
    /// </summary>
    public class EcuSelectionEventArgs : EcuDetectionResult
    {
        public IDictionary<EcuIdentifier, EcuPidInfo> Ecus
        {
            get { return GetSupportedPids(); }
        }
    }
}
