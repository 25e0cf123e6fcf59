using System;

namespace Vehicle.Diagnostics
{
    public partial class DataCollector
    {

        /// <summary>
        /// With the supported PIDs request canceled, no raw PID events are sent on.
        /// </summary>
        private void OBD2ManagerOnSupportedPIDsRequestCanceled(object sender, EventArgs e)
        {
            allPIDReceivedRawEventsEnabled = false;
        }
    }
}
