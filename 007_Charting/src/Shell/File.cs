/*
 * Lets a property grid show, convert and edit a file path held in a serializable File object.
 * FileTypeConverter turns strings into File objects, turns them back into text through ToString,
 * and can rebuild one from a dictionary of property values. FileUITypeEditor opens a modal
 * OpenFileDialog that it creates once and then reuses. The dialog starts at the current path and
 * can be filtered by a FileAttribute on the edited property. The editor always returns a new File
 * built from the resulting path text.
 */
using Annotations;
using WelmeBex.Resources.General;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Runtime.Serialization;

namespace Shell
{
    [Serializable]
    [Editor(typeof(FileUITypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(FileTypeConverter))]
    public partial class File : ISerializable
    {
        private string _initialDirectory;

        private string _title;

        /// <summary>
        /// A null path throws ArgumentNullException. Any other string, including an empty one,
        /// becomes FullPath unchanged, without normalising it or checking that it exists.
        /// </summary>
        public File(string path)
        {
            _initialDirectory = string.Empty;
            if (path == null)
            {
                throw new ArgumentNullException(StringTable.GetText4346Len8());
            }

            FullPath = path;
        }

        /// <summary>
        /// This serialization constructor reads FullPath under the same key that GetObjectData
        /// writes, so the two keys must stay identical for a round trip to work.
        /// </summary>
        private File(SerializationInfo info, StreamingContext context)
        {
            _initialDirectory = string.Empty;
            FullPath          = info.GetString(StringTable.GetText4578Len16());
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(StringTable.GetText4578Len16(), FullPath);
        }

        public string FullPath { get; private set; }

        /// <summary>
        /// The path, as the type converter and the editor read it.
        /// </summary>
        public override string ToString()
        {
            return FullPath;
        }
    }

    public partial class FileAttribute : Attribute
    {
        private string _initialFolder;

        public FileAttribute(string initialFolder)
        {
            _initialFolder = initialFolder;
        }

        /// <summary>
        /// The filter of the file dialog the editor opens for the property.
        /// </summary>
        public string Filter { get; set; }
    }

    public class FileTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(File))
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
            if (destinationType == typeof(File))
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
        /// A File passes through as it is and a string is wrapped in a new File. Any other input,
        /// including null, yields null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is File)
            {
                return value;
            }

            if (value is string)
            {
                return new File($"{value}");
            }

            return null;
        }

        /// <summary>
        /// For a string target, interpolation calls File.ToString and so yields FullPath. A null
        /// value yields an empty string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(File))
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
        /// Builds the File from the entry under the serialization key. It then uses reflection to
        /// assign each writable public property of File whose name appears in the dictionary.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            object file = new File($"{propertyValues[StringTable.GetText4578Len16()]}");
            foreach (var pi in typeof(File).GetProperties())
            {
                if (propertyValues.Contains(pi.Name) && pi.CanWrite)
                {
                    pi.SetValue(file, propertyValues[pi.Name], null);
                }
            }

            return file;
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }

    public class FileUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// Holds the value during a single EditValue call and is cleared again before that call
        /// returns.
        /// </summary>
        private object                  _fileObject;
        /// <summary>
        /// Created on the first edit and reused after that, so its title, filter and initial
        /// directory are set only once per editor instance.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog _openFileDialog;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Null when the edited property has no FileAttribute, in which case the default filter
            // below is used.
            var fileAttribute = (FileAttribute)context.PropertyDescriptor.Attributes[typeof(FileAttribute)];

            _fileObject = value;

            // Without a Windows Forms editor service no dialog appears, and the incoming value is
            // returned wrapped in a new File.
            if (provider?.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) is System.Windows.Forms.Design.IWindowsFormsEditorService service)
            {
                if (_openFileDialog == null)
                {
                    _openFileDialog = new System.Windows.Forms.OpenFileDialog {Title = Strings.SelectFileText, CheckPathExists = true};

                    if (fileAttribute != null)
                    {
                        _openFileDialog.Filter = fileAttribute.Filter;
                    }
                    else
                    {
                        _openFileDialog.Filter = string.Format(StringTable.GetText4252Len26(), Strings.AllFilesText);
                    }

                    // Skipped when the first edited value is null or empty.
                    if (value != null && value.ToString() != string.Empty)
                    {
                        // For example, a first value of C:\Data\a.csv makes the dialog open in
                        // C:\Data.
                        _openFileDialog.InitialDirectory = Path.GetDirectoryName($"{_fileObject}");
                    }
                }

                if (_fileObject != null)
                {
                    // Preselecting the current path means the dialog opens on the file that is
                    // already set.
                    _openFileDialog.FileName = $"{_fileObject}";
                }

                // If the dialog is cancelled, _fileObject still holds the incoming value, so the
                // property keeps its path.
                if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _fileObject = _openFileDialog.FileName;
                }
            }

            value       = _fileObject;
            _fileObject = null;

            // A null value becomes an empty string here, which the File constructor accepts.
            return new File($"{value}");
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
