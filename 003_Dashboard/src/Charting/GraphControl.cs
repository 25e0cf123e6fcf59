using System;
using System.Windows.Forms;

namespace Charting
{
    /// <summary>
    /// A graph control.
    /// </summary>
    public class GraphControl : UserControl
    {
    }
}
