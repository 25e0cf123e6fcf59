using System;

namespace Core
{
    /// <summary>
    /// The kind and state of the adapter connection. The connection kinds stand under two sets of
    /// names: the settings page's (J2534_API: a serial port and baud rate, STN_USB: a listed USB
    /// or Bluetooth device, STN_WiFi: the network adapter) and the connect code's (Serial,
    /// Bluetooth, Wifi); the settings' default On is the network adapter.
    /// </summary>
    public enum PowerCycleState
    {
        Closing,
        Serial,
        Bluetooth,
        Wifi,
        Unavailable,
        On = Wifi,
        COM_CAN_500kb = 5,
        STN_USB = Bluetooth,
        J2534_API = Serial,
        STN_WiFi = Wifi,
        SAE_J1850_VPW = 6,
    }
}
