using System;

namespace Licensing
{
    /// <summary>
    /// The licensing service's refusal: Payload holds its message and License the reason.
    /// </summary>
    public class LicenseEnvelope
    {
        public string Payload { get; set; }

        public ActivationError License { get; set; }
    }
}
