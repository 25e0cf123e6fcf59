using System;

namespace Session
{
    /// <summary>
    /// Gives the folder for logs.
    /// </summary>
    public interface ILogFolderProvider
    {
        /// <summary>
        /// Whether a CSV log is being recorded.
        /// </summary>
        bool CanExport { get; }

        /// <summary>
        /// The folder CSV logs are written to.
        /// </summary>
        string LogFolderPath { get; }
    }
}
