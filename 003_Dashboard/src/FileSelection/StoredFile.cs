using System;
using System.IO;

namespace FileSelection
{
    /// <summary>
    /// A file of data stored for a vehicle: where it lies and when it was stored.
    /// </summary>
    public class StoredFile
    {
        public StoredFile(string path, DateTime timeStamp)
        {
            Path = path;
            TimeStamp = timeStamp;
        }

        public string Path { get; private set; }

        public DateTime TimeStamp { get; private set; }

        /// <summary>
        /// The file's name and time, as the selector lists it.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", System.IO.Path.GetFileName(Path), TimeStamp);
        }
    }
}
