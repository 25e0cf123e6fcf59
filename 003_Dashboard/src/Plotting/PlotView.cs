using System;
using System.Windows.Forms;

namespace Plotting
{
    /// <summary>
    /// A plot view.
    /// </summary>
    public class PlotView : UserControl
    {
    }
}
