// Stand-in for the Portable.Licensing library, which is not served here. It holds only the
// members the program calls; it makes no licence and lets no check pass.

namespace Portable.Licensing.Validation
{
    /// <summary>
    /// A validation failure with its message.
    /// </summary>
    public class ValidationFailure : IValidationFailure
    {
        public ValidationFailure(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
