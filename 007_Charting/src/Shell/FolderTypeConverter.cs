/*
 * Lets a property grid treat a Folder as text and pick one with a folder browser.
 * FolderTypeConverter maps strings to Folder objects and back, and can build a Folder from a
 * dictionary of property values. FolderUITypeEditor shows a modal FolderBrowserDialog that it
 * creates once and reuses, starting it at the current folder. Both the converter and the editor
 * end in the Folder constructor, so they share its rules for null and empty paths.
 */
using Annotations;
using WelmeBex.Resources.General;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Shell
{
    internal class FolderTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(Folder))
            {
                return true;
            }
            if (sourceType == typeof(string))
            {
                return true;
            }

            return false;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(Folder))
            {
                return true;
            }
            if (destinationType == typeof(string))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A Folder passes through unchanged and a string becomes a new Folder. Anything else,
        /// including null, yields null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is Folder)
            {
                return value;
            }

            if (value is string)
            {
                return new Folder($"{value}");
            }

            return null;
        }

        /// <summary>
        /// A string target gets Folder.ToString, which is FullName. A null value gives an empty
        /// string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
                                         Type destinationType)
        {
            if (destinationType == typeof(Folder))
            {
                return value;
            }

            if (destinationType == typeof(string))
            {
                return $"{value}";
            }

            return false;
        }

        /// <summary>
        /// Builds the Folder from the entry under the serialization key. It then uses reflection to
        /// set each writable public Folder property whose name is a key in the dictionary.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context,
                                              IDictionary           propertyValues)
        {
            object fsi = new Folder($"{propertyValues[StringTable.GetText4578Len16()]}");
            foreach (PropertyInfo pi in typeof(Folder).GetProperties())
            {
                if (propertyValues.Contains(pi.Name) && pi.CanWrite)
                {
                    pi.SetValue(fsi, propertyValues[pi.Name], null);
                }
            }

            return fsi;
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }

    public class FolderUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// Holds the edited value for the length of a single EditValue call.
        /// </summary>
        private object folder;

        /// <summary>
        /// Created on the first edit and kept, so its description and new-folder button are set
        /// only once.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
                                         object         value)
        {
            folder = value;

            // With no editor service the incoming value is wrapped in a new Folder without showing
            // any dialog.
            if (provider?.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) is
                System.Windows.Forms.Design.IWindowsFormsEditorService service)
            {
                if (folderBrowserDialog == null)
                {
                    folderBrowserDialog = new FolderBrowserDialog {Description = Strings.SelectFolderText, ShowNewFolderButton = true};
                }

                if (folder != null)
                {
                    folderBrowserDialog.SelectedPath = $"{folder}";
                }

                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    folder = folderBrowserDialog.SelectedPath;
                }
            }

            // Clearing the field means no value carries over into the next edit. A null value
            // reaches the constructor as an empty string, which Path.GetFullPath rejects with an
            // exception.
            value  = folder;
            folder = null;

            return new Folder($"{value}");
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
