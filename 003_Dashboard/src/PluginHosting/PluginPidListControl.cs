using System;
using System.Windows.Forms;

namespace PluginHosting
{
    /// <summary>
    /// A plug-in PID list.
    /// </summary>
    public class PluginPidListControl : UserControl
    {
    }
}
