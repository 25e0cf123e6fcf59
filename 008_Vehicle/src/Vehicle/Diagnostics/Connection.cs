namespace Vehicle.Diagnostics
{
    /// <summary>
    /// The base of the ways to reach the adapter.
    /// </summary>
    public abstract class Connection
    {
    }
}
