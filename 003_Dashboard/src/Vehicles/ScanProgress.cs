using System;

namespace Vehicles
{
    /// <summary>
    /// A step of a vehicle scan, as the progress view shows it.
    /// </summary>
    public class ScanProgress
    {
        public ScanProgress(string message, string detail, int percent)
        {
            Message = message;
            Detail = detail;
            Percent = percent;
        }

        public string Message { get; private set; }

        /// <summary>
        /// What the scan reads now.
        /// </summary>
        public string Detail { get; private set; }

        /// <summary>
        /// How far the scan has got, 0 to 100; below 0 when that isn't known.
        /// </summary>
        public int Percent { get; private set; }
    }
}
