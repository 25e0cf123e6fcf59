/*
 * Represents a directory as a FileSystemInfo whose existence check, name, deletion and text all
 * come from FullName. It is converted by FolderTypeConverter and edited by FolderUITypeEditor.
 */
using Annotations;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace Shell
{
    [Serializable]
    [Editor(typeof(FolderUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [TypeConverter(typeof(FolderTypeConverter))]
    public class Folder : FileSystemInfo
    {
        public Folder(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(StringTable.GetText4346Len8());
            }

            // A two-character path with a colon second, such as D:, gets a fixed OriginalPath
            // instead of the input.
            if (path.Length == 2 && path[1] == ':')
            {
                OriginalPath = StringTable.GetText658Len2();
            }
            else
            {
                OriginalPath = path;
            }

            // Path.GetFullPath resolves a relative path against the current directory and throws
            // on an empty string.
            FullPath = Path.GetFullPath(path);
        }

        private Folder(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override bool Exists
        {
            get { return Directory.Exists($"{FullName}"); }
        }

        public override string Name
        {
            get { return Path.GetFileName($"{FullName}"); }
        }

        public override void Delete()
        {
            Directory.Delete($"{FullName}");
        }

        public override string ToString()
        {
            return $"{FullName}";
        }
    }
}
