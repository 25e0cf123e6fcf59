// Stand-in for the Portable.Licensing library, which is not served here. It holds only the
// members the program calls; it makes no licence and lets no check pass.

namespace Portable.Licensing.Validation
{
    /// <summary>
    /// A failure found while validating a licence.
    /// </summary>
    public interface IValidationFailure
    {
        /// <summary>
        /// What failed.
        /// </summary>
        string Message { get; }
    }
}
