using System;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// The settings page.
    /// </summary>
    public class MainTabs : UserControl
    {
    }
}
