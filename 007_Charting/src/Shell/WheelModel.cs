/*
 * Pairs a Windows Forms ErrorProvider with a list of controls, both kept in private fields.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Shell
{
    public class WheelModel
    {
        private ErrorProvider errorProvider = new ErrorProvider();
        private List<Control> _errorControls = new List<Control>();
    }
}
