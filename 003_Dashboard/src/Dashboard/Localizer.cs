using System.Globalization;

namespace Dashboard
{
    /// <summary>
    /// Applies the culture the user chose to what keeps one of its own: the PID monitor formats
    /// the values it publishes with it.
    /// </summary>
    public class Localizer
    {
        private readonly HostEvents.IPidMonitor monitor;

        public Localizer(HostEvents.IPidMonitor monitor)
        {
            this.monitor = monitor;
        }

        public void ApplyCulture(CultureInfo culture)
        {
            monitor.SetCulture(culture);
        }
    }
}
