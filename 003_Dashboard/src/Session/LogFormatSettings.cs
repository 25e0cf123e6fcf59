using System;

namespace Session
{
    /// <summary>
    /// Formatting of the data log.
    /// </summary>
    public class LogFormatSettings
    {
        /// <summary>
        /// How the time of a sample is written.
        /// </summary>
        public enum TimeFormat
        {
        }

        /// <summary>
        /// How many decimals a value is written with.
        /// </summary>
        public enum NumberOfDecimals
        {
        }
    }
}
