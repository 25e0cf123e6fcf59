using System;

namespace Licensing
{
    /// <summary>
    /// The licensee's details sent with an activation or registration request.
    /// </summary>
    public class Customer
    {
    }
}
