using System;
using Core;

namespace Garage
{
    /// <summary>
    /// What each way of connecting to the adapter allows.
    /// </summary>
    public static class ConnectionMethods
    {
        /// <summary>
        /// A network scan addresses modules by their headers, which the adapter does over a
        /// serial port, a USB or Bluetooth device and the network adapter alike; no scan runs
        /// while the connection is closing or unavailable.
        /// </summary>
        public static bool SupportsScan(PowerCycleState method)
        {
            return method == PowerCycleState.Serial || method == PowerCycleState.Bluetooth || method == PowerCycleState.Wifi;
        }
    }
}
