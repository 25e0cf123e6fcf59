/*
 * Offers three radio choices about a module and reports the choice as a Direction. Remove maps to
 * Down, Edit to Up, and New or no choice maps to Left.
 */
using System.Drawing;
using System.Windows.Forms;
using App;
using Core;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
namespace Dashboard {
    public partial class StandardOptionsPanel : UserControl, IHasDisplayOptions, IApplyResources {
        public StandardOptionsPanel() {
            InitializeComponent();
            ApplyResourceStrings();
        }
        /// <summary>
        /// Formats the module name into the option texts that are current now, so
        /// ApplyResourceStrings must run first, and a second assignment formats already-formatted
        /// text. The Remove choice is hidden unless the module is a dynamic PID.
        /// </summary>
        internal ModuleInfo Standard {
            set {
                if (!value.IsDynamicPid()) {
                    radioButtonRemove.Visible = false;
                } else {
                    radioButtonRemove.Text = string.Format(PayloadLoader.OptionTextFormat(), radioButtonRemove.Text, value.GetModuleName());
                }
                radioButtonEdit.Text = string.Format(PayloadLoader.OptionTextFormat(), radioButtonEdit.Text, value.GetModuleName());
            }
        }
        /// <summary>
        /// Remove is tested first, then Edit; if neither is checked, the result is Left.
        /// </summary>
        internal Direction SelectedOption {
            get {
                if (radioButtonRemove.Checked) {
                    return Direction.Down;
                }
                if (radioButtonEdit.Checked) {
                    return Direction.Up;
                }
                return Direction.Left;
            }
        }
        public void ApplyResourceStrings() {
            radioButtonEdit.Text = WelmeBex.Resources.General.Strings.EditStandardText;
            radioButtonRemove.Text = WelmeBex.Resources.General.Strings.RemoveStandardText;
            radioButtonNew.Text = WelmeBex.Resources.General.Strings.CreateNewStandardText;
        }
        public Icon Icon {
            get { return null; }
        }
        public string TitleText {
            get { return Strings.SelectAnOptionText; }
        }
    }
}
