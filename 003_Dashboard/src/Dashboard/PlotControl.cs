using System;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// A plot control.
    /// </summary>
    public class PlotControl : UserControl
    {
    }
}
