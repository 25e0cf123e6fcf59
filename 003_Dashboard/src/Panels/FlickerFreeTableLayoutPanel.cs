using System;
using System.Windows.Forms;

namespace Panels
{
    /// <summary>
    /// A table layout panel painted double-buffered, so it does not flicker while it is resized.
    /// </summary>
    public class FlickerFreeTableLayoutPanel : TableLayoutPanel
    {
        public FlickerFreeTableLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
