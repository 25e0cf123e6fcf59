using System;
using System.Linq;
using System.Reflection;

namespace Protection
{
    /// <summary>
    /// The program's integrity checks: an assembly counts as tampered unless it carries the
    /// public key token it was signed with; the program itself counts as compromised when its own
    /// assembly doesn't.
    /// </summary>
    internal static class Guard
    {
        /// <summary>
        /// The public key token of the maker's signing key, which the program and its service
        /// assembly carry. Its value isn't in the first commit (MainForm's own assemblyKey stands
        /// there as zero bytes too), so no assembly built here matches it.
        /// </summary>
        private static readonly byte[] makerKey = new byte[8];

        internal static byte[] ServiceKey
        {
            get { return makerKey; }
        }

        /// <summary>
        /// True unless the running program's assembly carries the maker's public key token.
        /// </summary>
        internal static bool IsCompromised
        {
            get { return IsTampered(typeof(Guard).Assembly, makerKey); }
        }

        /// <summary>
        /// True when the assembly has no public key token or one other than the key given.
        /// </summary>
        internal static bool IsTampered(Assembly assembly, byte[] key)
        {
            byte[] token = assembly.GetName().GetPublicKeyToken();
            return token == null || token.Length == 0 || key == null || !token.SequenceEqual(key);
        }

        /// <summary>
        /// The token the core is initialised with: the running program's public key token in hex,
        /// empty when the program is unsigned.
        /// </summary>
        internal static string GetToken()
        {
            byte[] token = typeof(Guard).Assembly.GetName().GetPublicKeyToken();
            return token == null ? string.Empty : BitConverter.ToString(token).Replace("-", string.Empty);
        }
    }
}
