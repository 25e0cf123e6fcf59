namespace Vehicle.Diagnostics
{
    /// <summary>
    /// What a session expects back for its requests.
    /// </summary>
    public class ResponseInfo
    {
    }
}
