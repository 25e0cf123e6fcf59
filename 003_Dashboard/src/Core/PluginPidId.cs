using System;

namespace Core
{
    /// <summary>
    /// The identifier a PID plug-in gives one of its readings.
    /// </summary>
    public class PluginPidId
    {
        private readonly string uniqueId;

        public PluginPidId(string uniqueId)
        {
            this.uniqueId = uniqueId ?? string.Empty;
        }

        public override bool Equals(object obj)
        {
            PluginPidId other = obj as PluginPidId;
            return other != null && string.Equals(other.uniqueId, uniqueId, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return uniqueId.GetHashCode();
        }

        public override string ToString()
        {
            return uniqueId;
        }
    }
}
