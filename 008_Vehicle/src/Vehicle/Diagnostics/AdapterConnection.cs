namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Adapter connection settings.
    /// </summary>
    public static class AdapterConnection
    {
        public class ConnectionOptions
        {
            public bool Enabled { get; set; }

            public RequestInfo ConnectionType { get; set; }
        }
    }
}
