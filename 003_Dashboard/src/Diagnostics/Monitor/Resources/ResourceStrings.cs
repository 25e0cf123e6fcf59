using System.Globalization;

namespace Diagnostics.Monitor.Resources
{
    /// <summary>
    /// Accessor for the hidden strings of the monitor panels, looked up by their hashed id. The encoded
    /// text is not part of this build, so every id reads as a placeholder made from the id itself, which
    /// keeps the strings distinct.
    /// </summary>
    internal static class ResourceStrings
    {
        /// <summary>
        /// Maps a hashed id to the name of its string.
        /// </summary>
        internal static readonly IdTable StringID = new IdTable();

        /// <summary>
        /// Reads a string by the name that StringID gives.
        /// </summary>
        internal static readonly PlaceholderManager ResourceManager = new PlaceholderManager();

        internal sealed class IdTable
        {
            public string this[string id]
            {
                get { return id; }
            }
        }

        internal sealed class PlaceholderManager : System.Resources.ResourceManager
        {
            public override string GetString(string name)
            {
                return name;
            }

            public override string GetString(string name, CultureInfo culture)
            {
                return name;
            }
        }
    }
}
