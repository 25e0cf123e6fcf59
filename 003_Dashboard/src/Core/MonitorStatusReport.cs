using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using Reports;
using Vehicles;

namespace Core
{
    /// <summary>
    /// A monitor status report: what was read from the vehicle in one go (monitor status, trouble
    /// codes, freeze frame, oxygen sensor and on-board monitoring tests, vehicle information, and
    /// the codes of each selected module), under the VIN of the vehicle it was read from. A
    /// section that could not be read is null. The report is saved and opened as XML, numbers
    /// in the invariant culture.
    /// </summary>
    public class MonitorStatusReport
    {
        private const string RootElementName = "MonitorStatusReport";
        private const string VinAttributeName = "vin";
        private const string DateAttributeName = "date";
        private const string MonitorStatusElementName = "MonitorStatus";
        private const string TroubleCodesElementName = "TroubleCodes";
        private const string FreezeFrameElementName = "FreezeFrame";
        private const string OxygenSensorsElementName = "OxygenSensors";
        private const string OnBoardMonitoringElementName = "OnBoardMonitoring";
        private const string VehicleInformationElementName = "VehicleInformation";
        private const string ModuleElementName = "Module";

        public MonitorStatusReport(string vin, MonitorStatus monitorStatus, TroubleCodeResults troubleCodes, FreezeFrame freezeFrame, OxygenSensors oxygenSensors, Vehicle.Diagnostics.TroubleCodeCollection onBoardMonitoring, VehicleInformation vehicleInformation, ModuleReportList modules)
            : this(vin, DateTime.Now, monitorStatus, troubleCodes, freezeFrame, oxygenSensors, onBoardMonitoring, vehicleInformation, modules)
        {
        }

        private MonitorStatusReport(string vin, DateTime date, MonitorStatus monitorStatus, TroubleCodeResults troubleCodes, FreezeFrame freezeFrame, OxygenSensors oxygenSensors, Vehicle.Diagnostics.TroubleCodeCollection onBoardMonitoring, VehicleInformation vehicleInformation, ModuleReportList modules)
        {
            Vin = vin ?? string.Empty;
            Date = date;
            MonitorStatus = monitorStatus;
            TroubleCodes = troubleCodes;
            FreezeFrame = freezeFrame;
            OxygenSensors = oxygenSensors;
            OnBoardMonitoring = onBoardMonitoring;
            VehicleInformation = vehicleInformation;
            Modules = modules ?? new ModuleReportList();
        }

        /// <summary>
        /// The VIN of the vehicle the report was read from; empty when the vehicle gave none.
        /// </summary>
        public string Vin { get; private set; }

        /// <summary>
        /// When the report was read.
        /// </summary>
        public DateTime Date { get; private set; }

        public MonitorStatus MonitorStatus { get; private set; }

        public TroubleCodeResults TroubleCodes { get; private set; }

        public FreezeFrame FreezeFrame { get; private set; }

        public OxygenSensors OxygenSensors { get; private set; }

        public Vehicle.Diagnostics.TroubleCodeCollection OnBoardMonitoring { get; private set; }

        public VehicleInformation VehicleInformation { get; private set; }

        public ModuleReportList Modules { get; private set; }

        /// <summary>
        /// Writes the report to the stream as an XML document; the stream stays open.
        /// </summary>
        public void WriteReport(Stream stream)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(RootElementName);
                writer.WriteAttributeString(VinAttributeName, Vin);
                writer.WriteAttributeString(DateAttributeName, XmlConvert.ToString(Date, XmlDateTimeSerializationMode.RoundtripKind));

                if (MonitorStatus != null)
                {
                    // The status keeps its lamp and freeze frame code, as trouble code results
                    // write them.
                    writer.WriteStartElement(MonitorStatusElementName);
                    new TroubleCodeResults(null, null, null, new TroubleCode[0], MonitorStatus).WriteXml(writer, culture);
                    writer.WriteEndElement();
                }
                if (TroubleCodes != null)
                {
                    writer.WriteStartElement(TroubleCodesElementName);
                    TroubleCodes.WriteXml(writer, culture);
                    writer.WriteEndElement();
                }
                if (FreezeFrame != null)
                {
                    writer.WriteStartElement(FreezeFrameElementName);
                    FreezeFrame.WriteXml(writer, culture);
                    writer.WriteEndElement();
                }
                if (OxygenSensors != null)
                {
                    writer.WriteStartElement(OxygenSensorsElementName);
                    OxygenSensors.WriteTo(writer, culture);
                    writer.WriteEndElement();
                }
                if (OnBoardMonitoring != null)
                {
                    writer.WriteStartElement(OnBoardMonitoringElementName);
                    OnBoardMonitoring.WriteXml(writer, culture);
                    writer.WriteEndElement();
                }
                if (VehicleInformation != null)
                {
                    writer.WriteStartElement(VehicleInformationElementName);
                    VehicleStore.WriteXml(writer, VehicleInformation);
                    writer.WriteEndElement();
                }
                foreach (TroubleCodeResults module in Modules)
                {
                    writer.WriteStartElement(ModuleElementName);
                    module.WriteXml(writer, culture);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Reads a report that WriteReport wrote; its freeze frame values are shown in the given
        /// units.
        /// </summary>
        public static MonitorStatusReport Open(Stream stream, StorageDocument units)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities named in the file are not fetched.
            document.XmlResolver = null;
            document.Load(stream);
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != RootElementName)
            {
                throw new InvalidDataException(RootElementName);
            }

            MonitorStatus monitorStatus = null;
            TroubleCodeResults troubleCodes = null;
            FreezeFrame freezeFrame = null;
            OxygenSensors oxygenSensors = null;
            Vehicle.Diagnostics.TroubleCodeCollection onBoardMonitoring = null;
            VehicleInformation vehicleInformation = null;
            ModuleReportList modules = new ModuleReportList();

            foreach (XmlNode child in root.ChildNodes)
            {
                switch (child.Name)
                {
                    case MonitorStatusElementName:
                        monitorStatus = TroubleCodeResults.ReadXml(child, culture).GetMonitorStatus();
                        break;
                    case TroubleCodesElementName:
                        troubleCodes = TroubleCodeResults.ReadXml(child, culture);
                        break;
                    case FreezeFrameElementName:
                        freezeFrame = FreezeFrame.ReadXml(child, culture);
                        break;
                    case OxygenSensorsElementName:
                        oxygenSensors = OxygenSensors.ReadFrom(child, culture);
                        break;
                    case OnBoardMonitoringElementName:
                        onBoardMonitoring = Vehicle.Diagnostics.TroubleCodeCollection.FromXml(child, culture);
                        break;
                    case VehicleInformationElementName:
                        XmlElement vehicle = child.FirstChild as XmlElement;
                        if (vehicle != null)
                        {
                            vehicleInformation = VehicleStore.ReadXml(vehicle);
                        }
                        break;
                    case ModuleElementName:
                        modules.Add(TroubleCodeResults.ReadXml(child, culture));
                        break;
                }
            }

            if (freezeFrame != null && units != null)
            {
                freezeFrame.Apply(units);
            }

            XmlAttribute date = root.Attributes[DateAttributeName];
            return new MonitorStatusReport(
                root.GetAttribute(VinAttributeName),
                date != null ? XmlConvert.ToDateTime(date.Value, XmlDateTimeSerializationMode.RoundtripKind) : DateTime.MinValue,
                monitorStatus, troubleCodes, freezeFrame, oxygenSensors, onBoardMonitoring, vehicleInformation, modules);
        }
    }
}
