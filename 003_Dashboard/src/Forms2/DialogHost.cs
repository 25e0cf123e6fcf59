using System;
using System.Windows.Forms;

namespace Forms2
{
    /// <summary>
    /// A form that hosts a dialog.
    /// </summary>
    public class DialogHost : Form
    {
    }
}
