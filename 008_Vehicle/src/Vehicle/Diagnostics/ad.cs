namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Adapter connection settings.
    /// </summary>
    public static class ad
    {
        public class ConnectionOptions
        {
            public bool Enabled { get; set; }

            public RequestInfo ConnectionType { get; set; }
        }
    }
}
