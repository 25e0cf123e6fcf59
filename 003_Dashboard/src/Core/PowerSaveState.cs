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
        public bool __nb3dccdde5880d23912dd5f44()
        {
            return uartSleepEnabled;
        }

        /// <summary>
        /// The UART idle time, in seconds, before the scan tool sleeps.
        /// </summary>
        public ushort __n4621202f7bf793e79e5d8461()
        {
            return uartSleepTimeout;
        }

        /// <summary>
        /// Whether a pulse on the UART wakes the scan tool.
        /// </summary>
        public bool __n2c59c64d02d31b09170286e4()
        {
            return uartWakeEnabled;
        }

        /// <summary>
        /// The shortest wake pulse, in microseconds.
        /// </summary>
        public uint __nef0795e17023f958570d0734()
        {
            return pulseMin;
        }

        /// <summary>
        /// The longest wake pulse, in microseconds.
        /// </summary>
        public uint __n3302182e96b3380ab2f5ac0f()
        {
            return pulseMax;
        }

        /// <summary>
        /// Whether the external input puts the scan tool to sleep.
        /// </summary>
        public bool __nc4ff22dc36e2db32812137ce()
        {
            return externalSleepEnabled;
        }

        /// <summary>
        /// The time, in milliseconds, the external input must be active before the scan tool sleeps.
        /// </summary>
        public uint __n12dbc33e823a33441c411b03()
        {
            return minActiveTime;
        }

        /// <summary>
        /// Whether the external input wakes the scan tool.
        /// </summary>
        public bool __n206107ec45949656d1e05499()
        {
            return externalWakeEnabled;
        }

        /// <summary>
        /// The time, in milliseconds, the external input must be inactive before the scan tool wakes.
        /// </summary>
        public uint __na192894aa4a2455d4762f03e()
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
