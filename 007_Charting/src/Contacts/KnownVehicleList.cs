using System;
using System.Collections.Generic;

namespace Contacts
{
    /// <summary>
    /// The vehicles already stored, by year, model, make and option; text compares without regard
    /// to case.
    /// </summary>
    public class KnownVehicleList
    {
        private readonly HashSet<string> keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public void Add(int year, string model, string make, string option)
        {
            keys.Add(Key(year, model, make, option));
        }

        public bool Contains(int year, string model, string make, string option)
        {
            return keys.Contains(Key(year, model, make, option));
        }

        private static string Key(int year, string model, string make, string option)
        {
            return string.Join("\u001f", year.ToString(), model ?? string.Empty, make ?? string.Empty, option ?? string.Empty);
        }
    }
}
