using System;
using System.Globalization;

namespace Core
{
    /// <summary>
    /// Reads the addressing a vehicle profile stores ("7E0:7E8", request then response header).
    /// </summary>
    public static class NetworkDefinitions
    {
        /// <summary>
        /// Null when the profile stores no addressing or one that cannot be read.
        /// </summary>
        public static NetworkDefinition Resolve(string addressing)
        {
            if (string.IsNullOrEmpty(addressing))
            {
                return null;
            }
            string[] parts = addressing.Split(':');
            int request;
            int response;
            if (parts.Length != 2
                || !int.TryParse(parts[0].Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out request)
                || !int.TryParse(parts[1].Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out response))
            {
                return null;
            }
            return new NetworkDefinition(request, response);
        }
    }
}
