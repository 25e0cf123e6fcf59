/*
 * Turns a PID response into a sample statistic that shows the response's formatted value, units
 * and module, and records a numeric sample each time a new response is assigned. Plugin PIDs are
 * labelled from their source key and are saved with an extra plugin information element; FromXml
 * checks for that element to pick how to rebuild the response, and applies the current ECU
 * selection's unit system to what it reads.
 */
using System;
using System.Globalization;
using System.Xml;
using WelmeBex.Resources.General;
using App;
using Core;
using HostEvents;
using PidPlugins;

namespace Dashboard
{
    internal class PidResponseItem : SampleStatistic
    {
        private PidResponse pidResponse;

        /// <summary>
        /// The constructor only stores the response; samples are added through the PIDResponse
        /// setter.
        /// </summary>
        public PidResponseItem(PidResponse pidResponse)
            : base(PidResponseItem.GetLabel(pidResponse.GetPid()), ValueFormatter.GetDescription(pidResponse.GetPid()))
        {
            this.pidResponse = pidResponse;
        }
        public PidResponse PIDResponse
        {
            get
            {
                return pidResponse;
            }
            internal set
            {
                pidResponse = value;
                // Responses that are not data items replace the shown value but add no sample.
                DataItem convertible = value as DataItem;
                if (convertible != null)
                {
                    AddSample(convertible.GetNumericValue());
                }
            }
        }
        public override string Value
        {
            get
            {
                return Presentation.ResponseFormatter.FormatResponse(pidResponse, false);
            }
        }
        public override string Units
        {
            get
            {
                DataItem convertible = pidResponse as DataItem;
                // Non-data responses have no units and show an empty string.
                return convertible != null ? convertible.GetUnits() : String.Empty;
            }
        }

        public override string Module
        {
            get
            {
                // The module is read through a temporary bound value source built around the
                // response's PID.
                var origin = new BoundValueSource(pidResponse.GetPid());
                return origin.GetModule();
            }
        }

        protected override string FormatValue(double d)
        {
            var newValue = d;
            var convertible = pidResponse as DataItem;
            if (convertible != null)
            {
                // The value is converted into the response's unit system, then rounded to the
                // PID's decimal places: 12.3456 with two places gives 12.35, printed with the
                // current culture.
                newValue = convertible.ConvertToUnitSystem(d, convertible.GetUnitSystem());
            }
            return Math.Round(newValue, pidResponse.GetPid().GetDecimalPlaces()).ToString();
        }

        internal static String GetLabel(PidCodepoint pid)
        {
            // Plugin PIDs get the plugin text and source key through the label format; other PIDs
            // show their PID number.
            if (pid is PidDescriptor2)
            {
                return String.Format(PayloadLoader.LabelFormat(), Strings.PluginText, ValueFormatter.GetSourceKey(pid));
            }
            return pid.GetPidNumber();
        }

        protected override void WriteExtraXml(System.Xml.XmlWriter writer, CultureInfo uiCulture)
        {
            // Only write the plugin information node if this is a plugin pid.
            if (pidResponse.GetPid() is PidDescriptor2)
            {
                // The plugin's binding is looked up in the registry and wrapped so it serializes
                // as a spec item inside the information element.
                var specItem = new PidSpecItem(PluginRegistry.FindBinding((PidDescriptor2)pidResponse.GetPid()));

                writer.WriteStartElement(PayloadLoader.PidInfoKey());
                DataMapping.WriteXml(specItem, writer, uiCulture);
                writer.WriteEndElement();
            }

            writer.WriteStartElement(PayloadLoader.PidResponseKey());
            this.pidResponse.WriteXml(writer, uiCulture);
            writer.WriteEndElement();
        }

        internal static PidResponseItem FromXml(System.Xml.XmlNode node, CultureInfo uiCulture, EcuSelectionModel ecuSelection)
        {
            System.Xml.XmlElement pidInformationNode = node[PayloadLoader.PidInfoKey()];

            // The node is a plugin PID
            if (pidInformationNode != null)
            {
                PidSpecItem specItem = DataMapping.ReadXml(pidInformationNode, uiCulture) as PidSpecItem;
                // A missing spec item, a non-plugin PID or an unreadable sample all give null.
                if (specItem != null && specItem.GetPid() is PidDescriptor2)
                {
                    PidSample sample = PidSample.FromXml(node[PayloadLoader.PidResponseKey()], uiCulture, (PidDescriptor2)specItem.GetPid());
                    // A readable sample is set to the unit system from the current display
                    // settings before being wrapped.
                    if (sample != null)
                    {
                        ((DataItem)sample).SetUnitSystem(ecuSelection.GetDisplaySettings().GetUnitSystem());
                        return new PidResponseItem(sample);
                    }
                }

                return null;
            }
            else
            {
                // Without a plugin information element the response element is read as a plain PID
                // response; a missing or unreadable one gives null.
                System.Xml.XmlElement pidResponseNode = node[PayloadLoader.PidResponseKey()];
                if (pidResponseNode != null)
                {
                    PidResponse pidResponse = PidResponse.FromXml(pidResponseNode, uiCulture);
                    if (pidResponse != null)
                    {
                        var convertible = pidResponse as DataItem;
                        if (convertible != null)
                        {
                            convertible.SetUnitSystem(ecuSelection.GetDisplaySettings().GetUnitSystem());
                        }
                        return new PidResponseItem(pidResponse);
                    }
                }
            }
            return null;
        }
    }
}
