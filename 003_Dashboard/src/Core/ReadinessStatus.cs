using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// Monitor status: the malfunction indicator lamp, the number of stored trouble codes and the
    /// readiness monitors, and whether they make the vehicle ready under a standard.
    /// </summary>
    public class ReadinessStatus
    {
        private const string MilElementName = "Mil";
        private const string CodeCountElementName = "StoredCodes";
        private const string MonitorElementName = "Monitor";

        private readonly bool milOn;
        private readonly int codeCount;
        private readonly ReadinessMonitorCollection monitors;

        public ReadinessStatus(bool milOn, int codeCount, IEnumerable<ReadinessMonitor> monitors)
        {
            this.milOn = milOn;
            this.codeCount = codeCount;
            this.monitors = new ReadinessMonitorCollection(monitors);
        }

        /// <summary>
        /// Whether the malfunction indicator lamp is on.
        /// </summary>
        public bool IsMilOn()
        {
            return milOn;
        }

        /// <summary>
        /// The number of stored trouble codes.
        /// </summary>
        public int GetStoredCodeCount()
        {
            return codeCount;
        }

        /// <summary>
        /// The readiness monitors.
        /// </summary>
        public ReadinessMonitorCollection GetMonitors()
        {
            return monitors;
        }

        /// <summary>
        /// The vehicle is ready when the lamp is off, every monitor the standard requires is
        /// complete, and no more monitors are incomplete than the standard allows. Continuous
        /// monitors and those the vehicle lacks are not counted. Without a standard no monitor
        /// may be incomplete. The reasons list each failed rule.
        /// </summary>
        public bool IsReady(ModuleInfo standard, out List<string> reasons)
        {
            reasons = new List<string>();

            if (milOn)
                reasons.Add(string.Format("{0}: {1}", WelmeBex.Resources.General.Strings.MILText, WelmeBex.Resources.General.Strings.OnText));

            List<string> required = standard != null ? standard.GetRequiredMonitorNames() : new List<string>();
            int allowed = standard != null ? standard.AllowedNotComplete : 0;
            int incomplete = 0;

            foreach (ReadinessMonitor monitor in monitors.ToArray())
            {
                if (!monitor.GetIsAvailable() || monitor.GetIsContinuous() || monitor.GetIsComplete())
                    continue;

                incomplete++;
                if (required.Contains(monitor.GetName()))
                    reasons.Add(string.Format("{0}: {1}", monitor.GetName(), WelmeBex.Resources.General.Strings.IncompleteText));
            }

            if (incomplete > allowed)
                reasons.Add(string.Format("{0}: {1} > {2}", WelmeBex.Resources.General.Strings.NumIncompleteTestExceedMaxText, incomplete, allowed));

            return reasons.Count == 0;
        }

        /// <summary>
        /// Writes the status as elements of the current element.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(MilElementName, milOn.ToString(culture));
            writer.WriteElementString(CodeCountElementName, codeCount.ToString(culture));
            foreach (ReadinessMonitor monitor in monitors.ToArray())
            {
                writer.WriteStartElement(MonitorElementName);
                writer.WriteAttributeString("Name", monitor.GetName());
                writer.WriteAttributeString("Available", monitor.GetIsAvailable().ToString(culture));
                writer.WriteAttributeString("Complete", monitor.GetIsComplete().ToString(culture));
                writer.WriteAttributeString("Continuous", monitor.GetIsContinuous().ToString(culture));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads a status that WriteXml wrote into the node.
        /// </summary>
        public static ReadinessStatus ReadXml(XmlNode node, CultureInfo culture)
        {
            bool milOn = false;
            int codeCount = 0;
            List<ReadinessMonitor> monitors = new List<ReadinessMonitor>();

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == MilElementName)
                    milOn = bool.Parse(child.InnerText);
                else if (child.Name == CodeCountElementName)
                    codeCount = int.Parse(child.InnerText, culture);
                else if (child.Name == MonitorElementName)
                    monitors.Add(new ReadinessMonitor(
                        child.Attributes["Name"].Value,
                        bool.Parse(child.Attributes["Available"].Value),
                        bool.Parse(child.Attributes["Complete"].Value),
                        bool.Parse(child.Attributes["Continuous"].Value)));
            }

            return new ReadinessStatus(milOn, codeCount, monitors);
        }
    }
}
