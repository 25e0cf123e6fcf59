using System;
using System.Windows.Forms;

namespace Forms2
{
    /// <summary>
    /// A keypad.
    /// </summary>
    public class KeypadControl : UserControl
    {
    }
}
