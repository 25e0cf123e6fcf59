using System;

namespace Reporting
{
    /// <summary>
    /// Options of the reports.
    /// </summary>
    public static class Options
    {
        /// <summary>
        /// Whether memory held by reports must be released; set when the licence is checked.
        /// </summary>
        public static bool ReleaseMemoryRequired { get; set; }
    }
}
