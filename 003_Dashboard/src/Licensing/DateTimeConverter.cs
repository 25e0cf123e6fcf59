using System;
using System.Globalization;

namespace Licensing
{
    /// <summary>
    /// Writes a time as UTC in the invariant culture, and reads it back as UTC whatever the
    /// machine's culture and time zone.
    /// </summary>
    internal static class DateTimeConverter
    {
        internal static string FormatUtc(DateTime value)
        {
            return value.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture);
        }

        internal static DateTime ParseUtc(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }
    }
}
