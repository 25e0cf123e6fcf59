namespace Crypto
{
    /// <summary>
    /// A command that carries the key its password is encrypted with.
    /// </summary>
    internal class SecuredCommand
    {
        private readonly string passwordEncryptionKey;

        internal SecuredCommand(string paramPasswordEncryptionKey)
        {
            passwordEncryptionKey = paramPasswordEncryptionKey;
        }
    }
}
