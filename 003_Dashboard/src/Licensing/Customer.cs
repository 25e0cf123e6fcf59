using System;

namespace Licensing
{
    /// <summary>
    /// The licensee's details sent with an activation or registration request.
    /// </summary>
    public class Customer
    {
        public string Name { get; set; }

        public string Company { get; set; }

        public string Email { get; set; }
    }
}
