using System.IO;

namespace Dashboard
{
    /// <summary>
    /// Extensions for the FileInfo instance in System.IO
    /// </summary>
    public class FileNameInfo
    {
        /// <summary>
        /// All members read through this FileInfo, so they reflect the path as given to the
        /// constructor.
        /// </summary>
        private FileInfo _fileInfo;

        /// <summary>
        /// Creates a new instance of the FileNameInfo class.
        /// </summary>
        /// <param name="path">The fully qualified path and file name of the file to extend</param>
        public FileNameInfo(string path)
        {
            // The path is only wrapped here; FileInfo does not require the file to exist, so a
            // missing file is not detected at construction.
            _fileInfo = new FileInfo(path);
        }

        /// <summary>
        /// Gets the path and file name of this file
        /// </summary>
        public string FullName { get { return _fileInfo.FullName; } }

        /// <summary>
        /// Gets the file name without the path
        /// </summary>
        public string Name { get { return _fileInfo.Name; } }

        /// <summary>
        /// Gets the file name without the path or extension
        /// </summary>
        public string NameWithoutExtension { get { return Path.GetFileNameWithoutExtension(_fileInfo.Name); } }

        /// <summary>
        /// Returns the NameWithoutExtension as the string value
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return NameWithoutExtension; }
    }
}
