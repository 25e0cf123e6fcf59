// Stand-in for the Portable.Licensing library, which is not served here. It holds only the
// members the program calls; it makes no licence and lets no check pass.

namespace Portable.Licensing
{
    /// <summary>
    /// The type of a licence.
    /// </summary>
    public enum LicenseType
    {
        Trial = 1,
        Standard = 2,
    }
}
