using System;
using System.Windows.Forms;

using Vehicles;

namespace VehicleViews
{
    /// <summary>
    /// Base of the vehicle management form: the form handles the vehicle manager's events
    /// through these members.
    /// </summary>
    public abstract class VehicleManagementBase : Form
    {
        protected abstract void HandleError(Exception e);

        protected abstract void HandleVehicleInformationChanged(VehicleEventArgs e);

        protected abstract void HandleActiveVehicleChanged(EventArgs e);

        protected abstract void HandleEngineRunning(EventArgs e);
    }
}
