using System;

namespace Vehicle.Diagnostics
{
    public partial class ParameterReader
    {

        /// <summary>
        /// Notes that the device canceled the supported PIDs request, so the reader stops waiting for
        /// it.
        /// </summary>
        private void OBD2ManagerOnSupportedPIDsRequestCanceledDelegate(object sender, EventArgs e)
        {
            supportedPIDsRequestCancelled = true;
        }
    }
}
