using System.Collections.Generic;

namespace Vehicle.Diagnostics
{
    internal partial class MessageMap
    {
        public bool IsSubsequentRequestsLimited
        {
            get { return isSubsequentRequestsLimited; }
            private set { isSubsequentRequestsLimited = value; }
        }

        public Dictionary<ByteBuffer, List<byte[]>> LogDataBytes
        {
            get { return addressesLogPIDsRequestedDataBytes; }
            private set { addressesLogPIDsRequestedDataBytes = value; }
        }

        public Dictionary<ByteBuffer, byte[]> SubsequentFunctions
        {
            get { return addressesSubsequentFunctions; }
            private set { addressesSubsequentFunctions = value; }
        }
    }
}
