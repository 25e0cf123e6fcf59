using System;

namespace Licensing
{
    /// <summary>
    /// The activation and deactivation request: the activation code, the product, the client
    /// assembly, the customer, the client's details and the operating system.
    /// </summary>
    public class LicenseRecord
    {
        public string LicenseId { get; set; }

        public Product Tier { get; set; }

        public string Description { get; set; }

        public Customer Customer { get; set; }

        public Publisher Product { get; set; }

        public string ProductId { get; set; }

        public string Limits { get; set; }

        public string Signature { get; set; }
    }
}
