using System;
using System.Windows.Forms;

namespace VehicleViews
{
    /// <summary>
    /// Base of the vehicle management form.
    /// </summary>
    public class VehicleManagementBase : Form
    {
    }
}
