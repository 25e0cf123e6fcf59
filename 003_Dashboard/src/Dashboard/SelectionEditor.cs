/*
 * Property-grid editor that opens a modal PID selector to replace a DataMapping value. Only one
 * item can be selected. The first selected item becomes the new value. Cancelling or selecting
 * nothing returns the original value. The dialog opens only when an editor service is available
 * and the value is a DataMapping, so a null value is returned untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Forms2;
using HostEvents;
using PidSelection;

namespace Dashboard {
    internal class SelectionEditor : UITypeEditor {

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if(provider != null &&
                provider.GetService(typeof(IWindowsFormsEditorService)) != null &&
                value is DataMapping &&
                value != null) {

                // The using block disposes the dialog host. The picker loads the session from
                // MainForm.Host before the dialog is shown over MainForm.MainWindow.
                using(DialogHost dialog = new DialogHost()) {
                    PidSelectorDialog picker = new PidSelectorDialog();
                    picker.LoadSession(MainForm.Host);
                    picker.MultiSelect = false;
                    dialog.SetContent(picker);
                    if(dialog.ShowDialog(MainForm.MainWindow) == DialogResult.OK) {
                        DataMapping[] types = picker.GetSelectedPids();
                        if(types != null && types.Length > 0) {
                            value = types[0];
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Modal style makes the property grid show an ellipsis button that calls EditValue.
        /// </summary>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
