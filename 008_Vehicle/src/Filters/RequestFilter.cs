namespace Filters
{
    /// <summary>
    /// Decides which PID list requests are sent.
    /// </summary>
    public class RequestFilter
    {
    }
}
