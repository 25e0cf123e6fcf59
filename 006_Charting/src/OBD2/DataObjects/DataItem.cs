namespace WelmeBex.OBD2.DataObjects
{
    /// <summary>
    /// A value the vehicle reports, as a chart point plots it.
    /// </summary>
    public abstract class DataItem
    {
    }
}
