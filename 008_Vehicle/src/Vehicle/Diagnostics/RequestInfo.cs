namespace Vehicle.Diagnostics
{
    /// <summary>
    /// The kind of link requests go over.
    /// </summary>
    public enum RequestInfo
    {
        SerialPort,
        Wifi
    }
}
