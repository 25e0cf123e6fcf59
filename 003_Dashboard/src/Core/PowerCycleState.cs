using System;

namespace Core
{
    /// <summary>
    /// The kind and state of the adapter connection.
    /// </summary>
    public enum PowerCycleState
    {
        Closing,
        Serial,
        Bluetooth,
        Wifi,
        Unavailable,
        On,
        COM_CAN_500kb,
        STN_USB,
        J2534_API,
        STN_WiFi,
        SAE_J1850_VPW,
    }
}
