using System;

namespace Core
{
    /// <summary>
    /// Power save settings.
    /// </summary>
    public class PowerSaveState
    {
        private bool uartSleepEnabled;
        private ushort uartSleepTimeout;
        private bool uartWakeEnabled;
        private uint pulseMin;
        private uint pulseMax;
        private bool externalSleepEnabled;
        private uint minActiveTime;
        private bool externalWakeEnabled;
        private uint minInactiveTime;
        private PowerSaveMode mode;

        /// <summary>
        /// Creates a state with every option off and every time zero.
        /// </summary>
        public PowerSaveState()
        {
        }

        /// <summary>
        /// Creates a state from the UART sleep and wake, external sleep and external wake options.
        /// </summary>
        public PowerSaveState(bool uartSleepEnabled, ushort uartSleepTimeout, bool uartWakeEnabled, uint pulseMin, uint pulseMax, bool externalSleepEnabled, uint minActiveTime, bool externalWakeEnabled, uint minInactiveTime)
        {
            this.uartSleepEnabled = uartSleepEnabled;
            this.uartSleepTimeout = uartSleepTimeout;
            this.uartWakeEnabled = uartWakeEnabled;
            this.pulseMin = pulseMin;
            this.pulseMax = pulseMax;
            this.externalSleepEnabled = externalSleepEnabled;
            this.minActiveTime = minActiveTime;
            this.externalWakeEnabled = externalWakeEnabled;
            this.minInactiveTime = minInactiveTime;
        }

        /// <summary>
        /// Whether the scan tool sleeps after the UART has been idle.
        /// </summary>
        public bool GetUartSleepEnabled()
        {
            return uartSleepEnabled;
        }

        /// <summary>
        /// The UART idle time, in seconds, before the scan tool sleeps.
        /// </summary>
        public ushort GetUartSleepTimeout()
        {
            return uartSleepTimeout;
        }

        /// <summary>
        /// Whether a pulse on the UART wakes the scan tool.
        /// </summary>
        public bool GetUartWakeEnabled()
        {
            return uartWakeEnabled;
        }

        /// <summary>
        /// The shortest wake pulse, in microseconds.
        /// </summary>
        public uint GetPulseMinimum()
        {
            return pulseMin;
        }

        /// <summary>
        /// The longest wake pulse, in microseconds.
        /// </summary>
        public uint GetPulseMaximum()
        {
            return pulseMax;
        }

        /// <summary>
        /// Whether the external input puts the scan tool to sleep.
        /// </summary>
        public bool GetExternalSleepEnabled()
        {
            return externalSleepEnabled;
        }

        /// <summary>
        /// The time, in milliseconds, the external input must be active before the scan tool sleeps.
        /// </summary>
        public uint GetMinimumActiveTime()
        {
            return minActiveTime;
        }

        /// <summary>
        /// Whether the external input wakes the scan tool.
        /// </summary>
        public bool GetExternalWakeEnabled()
        {
            return externalWakeEnabled;
        }

        /// <summary>
        /// The time, in milliseconds, the external input must be inactive before the scan tool wakes.
        /// </summary>
        public uint GetMinimumInactiveTime()
        {
            return minInactiveTime;
        }

        /// <summary>
        /// The power save mode these settings apply to.
        /// </summary>
        public PowerSaveMode GetMode()
        {
            return mode;
        }

        public void SetMode(PowerSaveMode value)
        {
            mode = value;
        }
    }
}
