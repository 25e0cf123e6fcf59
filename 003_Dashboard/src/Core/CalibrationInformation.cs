using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// Vehicle calibration information (SAE J1979 mode 09) of the selected ECU: the VIN, the
    /// calibration IDs (info type 04), the calibration verification numbers (06) and the in-use
    /// performance tracking counters (08 for spark ignition, 0B for compression ignition).
    /// </summary>
    public class CalibrationInformation
    {
        private const string VinElement = "Vin";
        private const string CalibrationIdElement = "CalibrationId";
        private const string VerificationNumberElement = "VerificationNumber";
        private const string CounterElement = "Counter";
        private const string LabelAttribute = "Label";
        private const string NameAttribute = "Name";
        private const string DescriptionAttribute = "Description";

        /// <summary>
        /// The counters of info type 08 (spark ignition), in the order the ECU sends them.
        /// </summary>
        private static readonly string[,] sparkCounters = new string[,]
        {
            { "OBDCOND", "OBD monitoring conditions encountered counts" },
            { "IGNCNTR", "Ignition cycle counter" },
            { "CATCOMP1", "Catalyst monitor completion counts bank 1" },
            { "CATCOND1", "Catalyst monitor conditions encountered counts bank 1" },
            { "CATCOMP2", "Catalyst monitor completion counts bank 2" },
            { "CATCOND2", "Catalyst monitor conditions encountered counts bank 2" },
            { "O2SCOMP1", "O2 sensor monitor completion counts bank 1" },
            { "O2SCOND1", "O2 sensor monitor conditions encountered counts bank 1" },
            { "O2SCOMP2", "O2 sensor monitor completion counts bank 2" },
            { "O2SCOND2", "O2 sensor monitor conditions encountered counts bank 2" },
            { "EGRCOMP", "EGR and/or VVT monitor completion condition counts" },
            { "EGRCOND", "EGR and/or VVT monitor conditions encountered counts" },
            { "AIRCOMP", "AIR monitor completion condition counts (secondary air)" },
            { "AIRCOND", "AIR monitor conditions encountered counts (secondary air)" },
            { "EVAPCOMP", "EVAP monitor completion condition counts" },
            { "EVAPCOND", "EVAP monitor conditions encountered counts" },
            { "SO2SCOMP1", "Secondary O2 sensor monitor completion counts bank 1" },
            { "SO2SCOND1", "Secondary O2 sensor monitor conditions encountered counts bank 1" },
            { "SO2SCOMP2", "Secondary O2 sensor monitor completion counts bank 2" },
            { "SO2SCOND2", "Secondary O2 sensor monitor conditions encountered counts bank 2" }
        };

        /// <summary>
        /// The counters of info type 0B (compression ignition).
        /// </summary>
        private static readonly string[,] compressionCounters = new string[,]
        {
            { "OBDCOND", "OBD monitoring conditions encountered counts" },
            { "IGNCNTR", "Ignition cycle counter" },
            { "HCCATCOMP", "NMHC catalyst monitor completion condition counts" },
            { "HCCATCOND", "NMHC catalyst monitor conditions encountered counts" },
            { "NCATCOMP", "NOx/SCR catalyst monitor completion condition counts" },
            { "NCATCOND", "NOx/SCR catalyst monitor conditions encountered counts" },
            { "NADSCOMP", "NOx adsorber monitor completion condition counts" },
            { "NADSCOND", "NOx adsorber monitor conditions encountered counts" },
            { "PMCOMP", "PM filter monitor completion condition counts" },
            { "PMCOND", "PM filter monitor conditions encountered counts" },
            { "EGSCOMP", "Exhaust gas sensor monitor completion condition counts" },
            { "EGSCOND", "Exhaust gas sensor monitor conditions encountered counts" },
            { "EGRCOMP", "EGR and/or VVT monitor completion condition counts" },
            { "EGRCOND", "EGR and/or VVT monitor conditions encountered counts" },
            { "BPCOMP", "Boost pressure monitor completion condition counts" },
            { "BPCOND", "Boost pressure monitor conditions encountered counts" },
            { "FUELCOMP", "Fuel monitor completion condition counts" },
            { "FUELCOND", "Fuel monitor conditions encountered counts" }
        };

        private CalibrationValues calibrations;
        private PerformanceTrackingCounters counters;

        public CalibrationInformation(CalibrationValues calibrations, PerformanceTrackingCounters counters)
        {
            this.calibrations = calibrations;
            this.counters = counters;
        }

        public CalibrationValues GetCalibrations()
        {
            return calibrations;
        }

        public PerformanceTrackingCounters GetCounters()
        {
            return counters;
        }

        /// <summary>
        /// Writes the information as child elements of the writer's open element.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(VinElement, calibrations.GetVin() ?? string.Empty);
            WriteIdentifiers(writer, CalibrationIdElement, calibrations.GetCalibrationIds());
            WriteIdentifiers(writer, VerificationNumberElement, calibrations.GetVerificationNumbers());
            foreach (PerformanceTrackingCounter counter in counters)
            {
                writer.WriteStartElement(CounterElement);
                writer.WriteAttributeString(NameAttribute, counter.GetName());
                writer.WriteAttributeString(DescriptionAttribute, counter.GetDescription());
                writer.WriteString(counter.GetValue().ToString(culture));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads what WriteXml wrote under the node.
        /// </summary>
        public static CalibrationInformation ReadXml(XmlNode node, CultureInfo culture)
        {
            string vin = null;
            List<CalibrationIdentifier> calibrationIds = new List<CalibrationIdentifier>();
            List<CalibrationIdentifier> verificationNumbers = new List<CalibrationIdentifier>();
            PerformanceTrackingCounters counters = new PerformanceTrackingCounters();
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element == null)
                {
                    continue;
                }
                if (element.Name == VinElement)
                {
                    vin = element.InnerText;
                }
                else if (element.Name == CalibrationIdElement)
                {
                    calibrationIds.Add(new CalibrationIdentifier(element.GetAttribute(LabelAttribute), element.InnerText));
                }
                else if (element.Name == VerificationNumberElement)
                {
                    verificationNumbers.Add(new CalibrationIdentifier(element.GetAttribute(LabelAttribute), element.InnerText));
                }
                else if (element.Name == CounterElement)
                {
                    counters.Add(new PerformanceTrackingCounter(element.GetAttribute(NameAttribute), element.GetAttribute(DescriptionAttribute), int.Parse(element.InnerText, culture)));
                }
            }
            return new CalibrationInformation(new CalibrationValues(vin, calibrationIds, verificationNumbers), counters);
        }

        /// <summary>
        /// Reads the information from the selected ECU through the core's mode 09 reader. An info
        /// type it does not answer leaves its part empty; the counters are those of info type 08,
        /// else of 0B.
        /// </summary>
        internal static CalibrationInformation Read(EcuSelectionModel session)
        {
            VehicleInformationService reader = session.VehicleInformationService;
            string label = string.Join(string.Empty, reader.ReadEcuNames().ToArray());

            string vin = reader.ReadVin();
            List<CalibrationIdentifier> calibrationIds = new List<CalibrationIdentifier>();
            foreach (string id in reader.ReadCalibrationIds())
            {
                calibrationIds.Add(new CalibrationIdentifier(label, id));
            }
            List<CalibrationIdentifier> verificationNumbers = new List<CalibrationIdentifier>();
            foreach (string cvn in reader.ReadVerificationNumbers())
            {
                verificationNumbers.Add(new CalibrationIdentifier(label, cvn));
            }

            PerformanceTrackingCounters counters = new PerformanceTrackingCounters();
            string[,] names = sparkCounters;
            byte[] counts = reader.Read(0x08);
            if (counts == null)
            {
                names = compressionCounters;
                counts = reader.Read(0x0B);
            }
            for (int i = 0; counts != null && i < names.GetLength(0) && 2 * i + 2 <= counts.Length; i++)
            {
                counters.Add(new PerformanceTrackingCounter(names[i, 0], names[i, 1], (counts[2 * i] << 8) | counts[2 * i + 1]));
            }

            return new CalibrationInformation(new CalibrationValues(vin, calibrationIds, verificationNumbers), counters);
        }

        private static void WriteIdentifiers(XmlWriter writer, string elementName, IEnumerable<CalibrationIdentifier> identifiers)
        {
            foreach (CalibrationIdentifier identifier in identifiers)
            {
                writer.WriteStartElement(elementName);
                writer.WriteAttributeString(LabelAttribute, identifier.GetLabel() ?? string.Empty);
                writer.WriteString(identifier.GetValue() ?? string.Empty);
                writer.WriteEndElement();
            }
        }
    }
}
