using System;
using System.IO;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// The folder in the data directory that the program's reports are saved in.
    /// </summary>
    public static class Reports
    {
        /// <summary>
        /// Makes the reports folder in the data directory, if it is not there yet.
        /// </summary>
        public static void SetDirectory(string dataDirectory)
        {
            HostEvents.DirectoryHelper.EnsureDirectoryExists(Path.Combine(dataDirectory, App.PayloadLoader.ReportsFolderName()));
        }
    }
}
