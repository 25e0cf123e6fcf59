using System;
using System.Windows.Forms;

namespace Forms2
{
    /// <summary>
    /// A dialog that shows the progress of a long operation.
    /// </summary>
    public class ProgressDialog : Form
    {
    }
}
