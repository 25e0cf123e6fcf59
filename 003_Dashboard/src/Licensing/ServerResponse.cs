/*
 * Carries the three values FetchLicenseAsync reads from a successful activation response: usage
 * Count, Limit and Value become Code, Days and Payload.
 */
namespace Licensing
{
    internal class ServerResponse
    {
        internal ServerResponse(int code, int days, string payload)
        {
            Code = code;
            Days = days;
            Payload = payload;
        }

        internal int Code { get; private set; }

        internal int Days { get; private set; }

        /// <summary>
        /// Unlike Code and Days, Payload can also be set after construction.
        /// </summary>
        public string Payload { get; set; }
    }
}
