using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// Trouble code results: the codes read, the vehicle they were read from, and the monitor
    /// status read with them.
    /// </summary>
    public class TroubleCodeResults
    {
        private const string VehicleElementName = "Vehicle";
        private const string VinElementName = "Vin";
        private const string ProtocolElementName = "Protocol";
        private const string MilElementName = "Mil";
        private const string CodeElementName = "Code";
        private const string FreezeFrameCodeElementName = "FreezeFrameCode";

        private readonly string vehicleInfo;
        private readonly string vin;
        private readonly string protocol;
        private readonly TroubleCode[] codes;
        private readonly MonitorStatus monitorStatus;

        public TroubleCodeResults(string vehicleInfo, string vin, string protocol, TroubleCode[] codes, MonitorStatus monitorStatus)
        {
            this.vehicleInfo = vehicleInfo;
            this.vin = vin;
            this.protocol = protocol;
            this.codes = codes ?? new TroubleCode[0];
            this.monitorStatus = monitorStatus;
        }

        public string GetVehicleInfo()
        {
            return vehicleInfo;
        }

        public string GetVin()
        {
            return vin;
        }

        public string GetProtocol()
        {
            return protocol;
        }

        public TroubleCode[] GetCodes()
        {
            return codes;
        }

        public int GetCodeCount()
        {
            return codes.Length;
        }

        /// <summary>
        /// Null when no status was read.
        /// </summary>
        public MonitorStatus GetMonitorStatus()
        {
            return monitorStatus;
        }

        /// <summary>
        /// Writes the results as elements of the current element. The monitor status keeps its
        /// lamp and freeze frame code; its data groups are not written.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(VehicleElementName, vehicleInfo ?? string.Empty);
            writer.WriteElementString(VinElementName, vin ?? string.Empty);
            writer.WriteElementString(ProtocolElementName, protocol ?? string.Empty);

            foreach (TroubleCode code in codes)
                WriteCode(writer, CodeElementName, code);

            if (monitorStatus != null)
            {
                writer.WriteElementString(MilElementName, monitorStatus.GetMilStatus() ?? string.Empty);
                if (monitorStatus.GetFreezeFrameCode() != null)
                    WriteCode(writer, FreezeFrameCodeElementName, monitorStatus.GetFreezeFrameCode());
            }
        }

        /// <summary>
        /// Reads results that WriteXml wrote into the node.
        /// </summary>
        public static TroubleCodeResults ReadXml(XmlNode node, CultureInfo culture)
        {
            string vehicleInfo = null;
            string vin = null;
            string protocol = null;
            string milStatus = null;
            TroubleCode freezeFrameCode = null;
            List<TroubleCode> codes = new List<TroubleCode>();

            foreach (XmlNode child in node.ChildNodes)
            {
                switch (child.Name)
                {
                    case VehicleElementName:
                        vehicleInfo = child.InnerText;
                        break;
                    case VinElementName:
                        vin = child.InnerText;
                        break;
                    case ProtocolElementName:
                        protocol = child.InnerText;
                        break;
                    case MilElementName:
                        milStatus = child.InnerText;
                        break;
                    case CodeElementName:
                        codes.Add(ReadCode(child));
                        break;
                    case FreezeFrameCodeElementName:
                        freezeFrameCode = ReadCode(child);
                        break;
                }
            }

            MonitorStatus status = (milStatus != null || freezeFrameCode != null) ? new MonitorStatus(milStatus, freezeFrameCode, null) : null;
            return new TroubleCodeResults(vehicleInfo, vin, protocol, codes.ToArray(), status);
        }

        internal static void WriteCode(XmlWriter writer, string elementName, TroubleCode code)
        {
            writer.WriteStartElement(elementName);
            writer.WriteAttributeString("code", code.GetCode() ?? string.Empty);
            writer.WriteAttributeString("type", code.GetCodeType().ToString());
            writer.WriteAttributeString("status", code.GetStatus().ToString());
            writer.WriteAttributeString("tag", code.Tag ?? string.Empty);
            writer.WriteAttributeString("description", code.GetDescription() ?? string.Empty);
            if (code.ServiceProcedures != null)
                writer.WriteAttributeString("service", code.ServiceProcedures);
            writer.WriteEndElement();
        }

        internal static TroubleCode ReadCode(XmlNode node)
        {
            XmlAttribute service = node.Attributes["service"];
            return new TroubleCode(
                node.Attributes["code"].Value,
                (TroubleCodeType)Enum.Parse(typeof(TroubleCodeType), node.Attributes["type"].Value),
                (CodeStatus)Enum.Parse(typeof(CodeStatus), node.Attributes["status"].Value),
                node.Attributes["description"].Value,
                node.Attributes["tag"].Value,
                service != null ? service.Value : null);
        }
    }
}
