using System;
using System.Windows.Forms;

namespace __ne77b9a9ae9e30b0dbdb6f510
{
    /// <summary>
    /// Marks input controls whose value is not valid.
    /// </summary>
    public class ErrorHighlighter : System.ComponentModel.Component
    {
    }
}
