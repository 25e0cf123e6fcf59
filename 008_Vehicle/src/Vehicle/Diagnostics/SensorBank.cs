namespace Vehicle.Diagnostics
{
    /// <summary>
    /// An oxygen sensor by bank and position, numbered as OBD-II mode 05 test PIDs number them.
    /// </summary>
    public enum SensorBank
    {
        Bank1Sensor1 = 0x01,
        Bank1Sensor2 = 0x02,
        Bank1Sensor3 = 0x03,
        Bank1Sensor4 = 0x04,
        Bank2Sensor1 = 0x05,
        Bank2Sensor2 = 0x06,
        Bank2Sensor3 = 0x07,
        Bank2Sensor4 = 0x08
    }
}
