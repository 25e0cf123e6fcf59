using System;

namespace Core
{
    /// <summary>
    /// A vehicle network reached by its own addressing: the header requests go out with and the
    /// one its ECU answers with.
    /// </summary>
    public class NetworkDefinition
    {
        private readonly int requestHeader;
        private readonly int responseHeader;

        public NetworkDefinition(int requestHeader, int responseHeader)
        {
            this.requestHeader = requestHeader;
            this.responseHeader = responseHeader;
        }

        public int RequestHeader
        {
            get { return requestHeader; }
        }

        public int ResponseHeader
        {
            get { return responseHeader; }
        }
    }
}
