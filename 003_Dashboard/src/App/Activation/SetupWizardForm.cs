using System;
using System.Windows.Forms;

namespace App.Activation
{
    /// <summary>
    /// The set-up wizard.
    /// </summary>
    public class SetupWizardForm : Form
    {
    }
}
