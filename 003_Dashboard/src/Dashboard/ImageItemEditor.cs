/*
 * Supplies the modal editor for an ImageBackground in the property grid. EditValue copies the
 * layout, path and storage mode into an ImageSetupControl shown in a dialog, and writes them back
 * only on OK. It changes the object in place and returns the same reference.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Forms2;

namespace Dashboard
{
    public class ImageItemEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                var edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                // Without the editor service, or when the value is not an ImageBackground, nothing
                // is shown and the value is returned as it came.
                if (edSvc != null
                    && value is ImageBackground
                    && value != null)
                {
                    var propertyHandler = (ImageBackground)value;

                    using (var form = new DialogHost())
                    {
                        var control = new ImageSetupControl();

                        control.Layout = propertyHandler.BackgroundLayout;
                        control.ImagePath = propertyHandler.ImagePath;
                        control.SourceMode = propertyHandler.StorageMode;

                        form.SetContent(control);

                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            propertyHandler.BackgroundLayout = control.Layout;
                            propertyHandler.ImagePath = control.ImagePath;
                            propertyHandler.StorageMode = control.SourceMode;
                        }
                    }
                }
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
