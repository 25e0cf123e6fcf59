namespace WelmeBex.OBD2.Measurement
{
    /// <summary>
    /// The system of units values are shown in.
    /// </summary>
    public enum MeasurementSystem
    {
        Metric,
        English
    }
}
