using System;
using System.Threading;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// Brings the cloud copy up to date in the background: once at start and after each change of
    /// a vehicle, while the user has uploading turned on.
    /// </summary>
    public static class Sync
    {
        private static readonly object sync = new object();
        private static bool started;
        private static Thread worker;

        /// <summary>
        /// Starts the uploads; the cloud copy's record must be loaded from the data directory.
        /// </summary>
        public static void Start(string dataDirectory)
        {
            HostEvents.DirectoryHelper.EnsureDirectoryExists(dataDirectory);
            lock (sync)
            {
                started = true;
            }
            Run();
        }

        /// <summary>
        /// Uploads on a background thread, one upload at a time; nothing before Start, and
        /// nothing while uploading is turned off.
        /// </summary>
        internal static void Run()
        {
            lock (sync)
            {
                if (!started || (worker != null && worker.IsAlive))
                    return;
                Dashboard.IAppContext host = Dashboard.MainForm.Host;
                if (host == null || !host.Toolbar.Options.UploadEnabled)
                    return;
                worker = new Thread(Cloud.Upload) { IsBackground = true };
                worker.Start();
            }
        }
    }
}
