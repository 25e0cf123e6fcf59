using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// An emissions readiness standard: the region and model years it applies to, the monitors it
    /// requires to be complete, and how many other monitors may be incomplete.
    /// </summary>
    public class ModuleInfo
    {
        public ModuleInfo(string state, string county, string years, bool sparkPlugRequired, bool warmUpRequired, bool dpfBankOneRequired, bool secondaryAirRequired, bool dpfBankTwoRequired, bool waterInFuelRequired, int allowedNotComplete)
        {
            State = state;
            County = county;
            Years = years;
            SparkPlugRequired = sparkPlugRequired;
            WarmUpRequired = warmUpRequired;
            DpfBankOneRequired = dpfBankOneRequired;
            SecondaryAirRequired = secondaryAirRequired;
            DpfBankTwoRequired = dpfBankTwoRequired;
            WaterInFuelRequired = waterInFuelRequired;
            AllowedNotComplete = allowedNotComplete;
        }

        public string State { get; private set; }
        public string County { get; private set; }
        public string Years { get; private set; }
        public bool SparkPlugRequired { get; private set; }
        public bool WarmUpRequired { get; private set; }
        public bool DpfBankOneRequired { get; private set; }
        public bool SecondaryAirRequired { get; private set; }
        public bool DpfBankTwoRequired { get; private set; }
        public bool WaterInFuelRequired { get; private set; }
        public int AllowedNotComplete { get; private set; }

        /// <summary>
        /// The standard's name: its state, followed by the county when one is given. Standards are
        /// stored and chosen by this name.
        /// </summary>
        public string GetName()
        {
            if (string.IsNullOrEmpty(County))
                return State ?? string.Empty;

            return string.Format(CultureInfo.InvariantCulture, "{0}, {1}", State, County);
        }

        /// <summary>
        /// The names of the monitors this standard requires to be complete, as the monitor
        /// options name them.
        /// </summary>
        public List<string> GetRequiredMonitorNames()
        {
            List<string> names = new List<string>();
            if (SparkPlugRequired)
                names.Add(Dashboard.MonitorStrings.SparkPlugText);
            if (WarmUpRequired)
                names.Add(Dashboard.MonitorStrings.WarmUpText);
            if (DpfBankOneRequired)
                names.Add(Dashboard.MonitorStrings.DPFBankOneText);
            if (SecondaryAirRequired)
                names.Add(Dashboard.MonitorStrings.SecondaryAirSystemText);
            if (DpfBankTwoRequired)
                names.Add(Dashboard.MonitorStrings.DPFBankTwoText);
            if (WaterInFuelRequired)
                names.Add(Dashboard.MonitorStrings.WaterInFuelText);
            return names;
        }

        public override string ToString()
        {
            return GetName();
        }

        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement("Standard");
            writer.WriteAttributeString("State", State ?? string.Empty);
            writer.WriteAttributeString("County", County ?? string.Empty);
            writer.WriteAttributeString("Years", Years ?? string.Empty);
            writer.WriteAttributeString("SparkPlug", SparkPlugRequired.ToString(culture));
            writer.WriteAttributeString("WarmUp", WarmUpRequired.ToString(culture));
            writer.WriteAttributeString("DpfBankOne", DpfBankOneRequired.ToString(culture));
            writer.WriteAttributeString("SecondaryAir", SecondaryAirRequired.ToString(culture));
            writer.WriteAttributeString("DpfBankTwo", DpfBankTwoRequired.ToString(culture));
            writer.WriteAttributeString("WaterInFuel", WaterInFuelRequired.ToString(culture));
            writer.WriteAttributeString("AllowedNotComplete", AllowedNotComplete.ToString(culture));
            writer.WriteEndElement();
        }

        public static ModuleInfo ReadXml(XmlNode node, CultureInfo culture)
        {
            return new ModuleInfo(
                node.Attributes["State"].Value,
                node.Attributes["County"].Value,
                node.Attributes["Years"].Value,
                bool.Parse(node.Attributes["SparkPlug"].Value),
                bool.Parse(node.Attributes["WarmUp"].Value),
                bool.Parse(node.Attributes["DpfBankOne"].Value),
                bool.Parse(node.Attributes["SecondaryAir"].Value),
                bool.Parse(node.Attributes["DpfBankTwo"].Value),
                bool.Parse(node.Attributes["WaterInFuel"].Value),
                int.Parse(node.Attributes["AllowedNotComplete"].Value, culture));
        }

        /// <summary>
        /// True for a standard the user may remove: any but the built-in one, which stands under
        /// its own name with no county.
        /// </summary>
        public bool IsDynamicPid()
        {
            return !(State == global::App.PayloadLoader.dkb() && string.IsNullOrEmpty(County));
        }

        /// <summary>
        /// The standard's name, as the option texts show it.
        /// </summary>
        public string GetModuleName()
        {
            return GetName();
        }
    }
}
