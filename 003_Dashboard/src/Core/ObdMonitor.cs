using System;

namespace Core
{
    /// <summary>
    /// A module on a vehicle's diagnostic network beyond the OBD ECUs: its name and the headers
    /// it is reached by (the request header it listens on and the one it answers with).
    /// </summary>
    public class ObdMonitor
    {
        private readonly string name;
        private readonly int requestHeader;
        private readonly int responseHeader;

        public ObdMonitor(string name, int requestHeader, int responseHeader)
        {
            this.name = name;
            this.requestHeader = requestHeader;
            this.responseHeader = responseHeader;
        }

        public string Name
        {
            get { return name; }
        }

        public int RequestHeader
        {
            get { return requestHeader; }
        }

        public int ResponseHeader
        {
            get { return responseHeader; }
        }

        /// <summary>
        /// The name, as the module lists show it.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
