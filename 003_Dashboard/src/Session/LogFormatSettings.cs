using System;

namespace Session
{
    /// <summary>
    /// Formatting of the data log.
    /// </summary>
    public class LogFormatSettings
    {
        private readonly TimeFormat timeFormat;
        private readonly NumberOfDecimals numberOfDecimals;

        public LogFormatSettings(TimeFormat timeFormat, NumberOfDecimals numberOfDecimals)
        {
            this.timeFormat = timeFormat;
            this.numberOfDecimals = numberOfDecimals;
        }

        public TimeFormat GetTimeFormat()
        {
            return this.timeFormat;
        }

        public NumberOfDecimals GetNumberOfDecimals()
        {
            return this.numberOfDecimals;
        }

        /// <summary>
        /// How the time of a sample is written.
        /// </summary>
        public enum TimeFormat
        {
            /// <summary>Seconds since the log began, as the earlier CSV logs read back.</summary>
            Seconds,
            /// <summary>The time of day the value was read.</summary>
            TimeOfDay,
        }

        /// <summary>
        /// How many decimals a value is written with.
        /// </summary>
        public enum NumberOfDecimals
        {
            Zero,
            One,
            Two,
            Three,
        }
    }
}
