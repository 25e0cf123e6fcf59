using System;

namespace Core
{
    /// <summary>
    /// A serial port and its settings as offered for the adapter connection.
    /// </summary>
    public class SerialPortInfo
    {
    }
}
