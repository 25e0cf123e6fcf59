using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Core
{
    /// <summary>
    /// A PID: a value the program can request and show, known by its key (for a standard PID the
    /// mode and PID number in hex, e.g. "010C"). Two PIDs match when their keys are equal; a PID
    /// is stored by its key and read back by looking the key up among the PIDs made so far.
    /// </summary>
    public class PidCodepoint
    {
        private static readonly Dictionary<string, PidCodepoint> known = new Dictionary<string, PidCodepoint>();

        private readonly string key;
        private readonly string name;
        private string units;
        private readonly bool numeric;

        public PidCodepoint(string key, string name, string units, bool numeric)
        {
            this.key = key;
            this.name = name;
            this.units = units;
            this.numeric = numeric;
            lock (known)
            {
                if (!known.ContainsKey(key))
                {
                    known[key] = this;
                }
            }
        }

        public string Name
        {
            get { return name; }
        }

        public string GetUnits()
        {
            return units;
        }

        /// <summary>
        /// Whether the PID's value is a number (and so can be rounded, plotted or shown on a gauge).
        /// </summary>
        public bool IsNumeric()
        {
            return numeric;
        }

        public bool Matches(PidCodepoint other)
        {
            return other != null && string.Equals(key, other.key, StringComparison.Ordinal);
        }

        /// <summary>
        /// Writes the PID's key as the content of the element the caller opened.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo uiCulture)
        {
            writer.WriteString(key);
        }

        /// <summary>
        /// The PID whose key the node holds, a standard PID as the value decoder makes it; null when
        /// the node is missing or names no known PID. The PIDs the program offers (standard,
        /// auxiliary, fuel usage and manufacturer PIDs) are made first, so a PID saved before a
        /// restart is found before any view made it.
        /// </summary>
        public static PidCodepoint FromXml(XmlNode node, CultureInfo uiCulture)
        {
            if (node == null)
            {
                return null;
            }
            PidCodepoint pid = Find(node.InnerText.Trim());
            if (pid == null)
            {
                MakeOfferedPids();
                pid = Find(node.InnerText.Trim());
            }
            return pid ?? ObdValueDecoder.GetPids().FirstOrDefault(standard => standard.GetIdentifier() == node.InnerText.Trim());
        }

        internal static void MakeOfferedPids()
        {
            ObdValueDecoder.GetPids();
            GetStandardSet().GetAll();
            GetCustomSet();
            GetManufacturerCatalog().GetAll();
        }

        /// <summary>
        /// The PID the program offers under the name, as a log names its columns; null when none.
        /// </summary>
        internal static PidCodepoint FindByName(string name)
        {
            MakeOfferedPids();
            return Array.Find(GetAll(), pid => pid.Name == name);
        }

        /// <summary>
        /// The standard PIDs that new dashboard items are bound to.
        /// </summary>
        public static PidCatalog GetCatalog()
        {
            return PidCatalog.Instance;
        }

        public override string ToString()
        {
            return name;
        }

        private int decimalPlaces;
        private UpdateFrequency updateRate = UpdateFrequency.MediumFrequency;

        public PidCodepoint(string key, string name, string units, bool numeric, int decimalPlaces)
            : this(key, name, units, numeric)
        {
            this.decimalPlaces = decimalPlaces;
        }

        /// <summary>
        /// The number of decimals the PID's value is rounded to when shown.
        /// </summary>
        public int GetDecimalPlaces()
        {
            return decimalPlaces;
        }

        /// <summary>
        /// The PID's key, which orders and identifies it in the PID lists.
        /// </summary>
        public string GetIdentifier()
        {
            return key;
        }

        /// <summary>
        /// The PID number: the key without its two mode digits (e.g. "0C" of "010C").
        /// </summary>
        public string GetPidNumber()
        {
            return key.Length > 2 ? key.Substring(2) : key;
        }

        /// <summary>
        /// The text that describes the PID; a PID without its own description is described by its
        /// name.
        /// </summary>
        public virtual string Description()
        {
            return name;
        }

        /// <summary>
        /// The category a catalogue PID is filed under; null for a PID outside the catalogue.
        /// </summary>
        public virtual string Category
        {
            get { return null; }
        }

        /// <summary>
        /// The maker a manufacturer PID belongs to; null for a generic PID.
        /// </summary>
        public virtual string Manufacturer
        {
            get { return null; }
        }

        /// <summary>
        /// The range a graph of the PID suggests; null when the PID names none.
        /// </summary>
        public virtual AxisRange DefaultRange
        {
            get { return null; }
        }

        /// <summary>
        /// How often the PID is polled.
        /// </summary>
        public UpdateFrequency GetUpdateRate()
        {
            return updateRate;
        }

        protected void SetUpdateRate(UpdateFrequency value)
        {
            updateRate = value;
        }
    

        /// <summary>
        /// The standard PIDs, under the name the fuel display reads them by.
        /// </summary>
        public static PidCatalog GetStandardPids()
        {
            return PidCatalog.Instance;
        }

        /// <summary>
        /// The fuel rate PID that fuel economy is worked out from.
        /// </summary>
        public static PidCodepoint GetFuelRatePid()
        {
            return PidCatalog.Instance.Derived;
        }

        /// <summary>
        /// Replaces the PID's unit name, for a PID whose values are copied from another.
        /// </summary>
        protected void SetUnits(string value)
        {
            units = value;
        }

        /// <summary>
        /// The name of the PID's unit in the units the document shows.
        /// </summary>
        public virtual string GetUnitName(StorageDocument document)
        {
            return units;
        }

        /// <summary>
        /// The range of the PID's value; null when the PID names none.
        /// </summary>
        public virtual UnitBounds GetBounds()
        {
            return DefaultRange == null ? null : new UnitBounds(DefaultRange);
        }

        /// <summary>
        /// How often the PID is polled.
        /// </summary>
        public UpdateFrequency GetUpdateFrequency()
        {
            return updateRate;
        }

        /// <summary>
        /// The identifier equations refer to the PID by; null for a PID they cannot refer to.
        /// </summary>
        public virtual PidIdentifier GetEquationIdentifier()
        {
            return null;
        }

        /// <summary>
        /// The auxiliary PIDs: the values the adapter measures itself.
        /// </summary>
        public static AuxiliaryPidSet GetStandardSet()
        {
            return AuxiliaryPidSet.Instance;
        }

        /// <summary>
        /// The fuel usage values: the fuel economy worked out from the engine fuel rate.
        /// </summary>
        public static FuelEconomyCalculation GetCustomSet()
        {
            return FuelEconomyCalculations.GetCalculation(PidCatalog.Instance.Derived);
        }

        /// <summary>
        /// A response of a PID known by no key, for an item bound before its PID is known;
        /// nothing is requested for it.
        /// </summary>
        public static PidResponse CreatePlaceholder()
        {
            return new PidResponse(new PidCodepoint(string.Empty, string.Empty, string.Empty, true), string.Empty);
        }

        /// <summary>
        /// Every PID made so far, one for each key.
        /// </summary>
        public static PidCodepoint[] GetAll()
        {
            lock (known)
            {
                return new List<PidCodepoint>(known.Values).ToArray();
            }
        }

        /// <summary>
        /// The predefined PIDs the program ships: the PID files in its PIDs folder.
        /// </summary>
        public static string[] GetPredefinedIds()
        {
            string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PIDs");
            return System.IO.Directory.Exists(folder)
                ? System.IO.Directory.GetFiles(folder, "*." + ItemCatalog.FileExtension)
                : new string[0];
        }

        public static ManufacturerCatalog GetManufacturerCatalog()
        {
            return ManufacturerCatalog.Instance;
        }

        public static CalculatedPidManager GetCalculatedPidManager()
        {
            return CalculatedPidManager.Instance;
        }

        /// <summary>
        /// The PID made under the key; null when none was.
        /// </summary>
        internal static PidCodepoint Find(string key)
        {
            PidCodepoint pid;
            lock (known)
            {
                known.TryGetValue(key, out pid);
            }
            return pid;
        }
    }
}
