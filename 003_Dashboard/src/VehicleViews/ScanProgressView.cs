using System;
using System.Windows.Forms;

namespace VehicleViews
{
    /// <summary>
    /// Shows scan progress.
    /// </summary>
    public class ScanProgressView : UserControl
    {
    }
}
