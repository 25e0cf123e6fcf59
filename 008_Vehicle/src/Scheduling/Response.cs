namespace Scheduling
{
    /// <summary>
    /// A response the adapter gave to a scheduled request.
    /// </summary>
    public class Response
    {
    }
}
