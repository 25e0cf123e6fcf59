using System;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// The logs page.
    /// </summary>
    public class DataTabsControl : UserControl
    {
    }
}
