using System;

namespace Core
{
    /// <summary>
    /// An OBD protocol, numbered as the adapter numbers it (ATSP / ATDPN), Auto being 0.
    /// </summary>
    public enum Protocol
    {
        Auto,
        SaeJ1850Pwm,
        SaeJ1850Vpw,
        Iso9141,
        Iso14230Slow,
        Iso14230Fast,
        Iso15765Can11Bit500,
        Iso15765Can29Bit500,
        Iso15765Can11Bit250,
        Iso15765Can29Bit250,
        SaeJ1939,
        User1Can,
        User2Can,
    }
}
