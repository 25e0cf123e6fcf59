using System;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// A panel that shows the trip meter.
    /// </summary>
    public class TripMeterPanel : UserControl
    {
    }
}
