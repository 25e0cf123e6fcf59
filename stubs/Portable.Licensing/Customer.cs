// Stand-in for the Portable.Licensing library, which is not served here. It holds only the
// members the program calls; it makes no licence and lets no check pass.

namespace Portable.Licensing
{
    /// <summary>
    /// The licensee named in a licence.
    /// </summary>
    public class Customer
    {
        public string Name { get; set; }

        public string Company { get; set; }

        public string Email { get; set; }
    }
}
