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
    public class __n53b181dd3a9626422d9f3e29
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

        private __n0ad8e0b335efc1a90ca24b03 calibrations;
        private __n8155675d252720b1ca30eca6 counters;

        public __n53b181dd3a9626422d9f3e29(__n0ad8e0b335efc1a90ca24b03 calibrations, __n8155675d252720b1ca30eca6 counters)
        {
            this.calibrations = calibrations;
            this.counters = counters;
        }

        public __n0ad8e0b335efc1a90ca24b03 __nd26671a9cd866209a63e07e6()
        {
            return calibrations;
        }

        public __n8155675d252720b1ca30eca6 __nf9f37239c9d8eab3d0c90626()
        {
            return counters;
        }

        /// <summary>
        /// Writes the information as child elements of the writer's open element.
        /// </summary>
        public void __n3db021ef6c68d5d2e5eb6d9e(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(VinElement, calibrations.__n1dfac9b8ad10bdae11d863db() ?? string.Empty);
            WriteIdentifiers(writer, CalibrationIdElement, calibrations.__n1c582c6efc339e2936664850());
            WriteIdentifiers(writer, VerificationNumberElement, calibrations.__n50ee61373a69b818aff26e1d());
            foreach (__n77976865d207713fc591aa6a counter in counters)
            {
                writer.WriteStartElement(CounterElement);
                writer.WriteAttributeString(NameAttribute, counter.__n292970fc84e859bafae11649());
                writer.WriteAttributeString(DescriptionAttribute, counter.__nca53b1b426b669b4171fb4bb());
                writer.WriteString(counter.__n79cf34b187cf095e3735e2f8().ToString(culture));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads what __n3db021ef6c68d5d2e5eb6d9e wrote under the node.
        /// </summary>
        public static __n53b181dd3a9626422d9f3e29 __n090b950b57d865f7b0779567(XmlNode node, CultureInfo culture)
        {
            string vin = null;
            List<__n3a5a0a8d4f2711d2929c0d39> calibrationIds = new List<__n3a5a0a8d4f2711d2929c0d39>();
            List<__n3a5a0a8d4f2711d2929c0d39> verificationNumbers = new List<__n3a5a0a8d4f2711d2929c0d39>();
            __n8155675d252720b1ca30eca6 counters = new __n8155675d252720b1ca30eca6();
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
                    calibrationIds.Add(new __n3a5a0a8d4f2711d2929c0d39(element.GetAttribute(LabelAttribute), element.InnerText));
                }
                else if (element.Name == VerificationNumberElement)
                {
                    verificationNumbers.Add(new __n3a5a0a8d4f2711d2929c0d39(element.GetAttribute(LabelAttribute), element.InnerText));
                }
                else if (element.Name == CounterElement)
                {
                    counters.Add(new __n77976865d207713fc591aa6a(element.GetAttribute(NameAttribute), element.GetAttribute(DescriptionAttribute), int.Parse(element.InnerText, culture)));
                }
            }
            return new __n53b181dd3a9626422d9f3e29(new __n0ad8e0b335efc1a90ca24b03(vin, calibrationIds, verificationNumbers), counters);
        }

        /// <summary>
        /// Reads the information from the selected ECU through the core's mode 09 reader. An info
        /// type it does not answer leaves its part empty; the counters are those of info type 08,
        /// else of 0B.
        /// </summary>
        internal static __n53b181dd3a9626422d9f3e29 Read(EcuSelectionModel session)
        {
            VehicleInformationService reader = session.VehicleInformationService;
            string label = string.Join(string.Empty, reader.ReadEcuNames().ToArray());

            string vin = reader.ReadVin();
            List<__n3a5a0a8d4f2711d2929c0d39> calibrationIds = new List<__n3a5a0a8d4f2711d2929c0d39>();
            foreach (string id in reader.ReadCalibrationIds())
            {
                calibrationIds.Add(new __n3a5a0a8d4f2711d2929c0d39(label, id));
            }
            List<__n3a5a0a8d4f2711d2929c0d39> verificationNumbers = new List<__n3a5a0a8d4f2711d2929c0d39>();
            foreach (string cvn in reader.ReadVerificationNumbers())
            {
                verificationNumbers.Add(new __n3a5a0a8d4f2711d2929c0d39(label, cvn));
            }

            __n8155675d252720b1ca30eca6 counters = new __n8155675d252720b1ca30eca6();
            string[,] names = sparkCounters;
            byte[] counts = reader.Read(0x08);
            if (counts == null)
            {
                names = compressionCounters;
                counts = reader.Read(0x0B);
            }
            for (int i = 0; counts != null && i < names.GetLength(0) && 2 * i + 2 <= counts.Length; i++)
            {
                counters.Add(new __n77976865d207713fc591aa6a(names[i, 0], names[i, 1], (counts[2 * i] << 8) | counts[2 * i + 1]));
            }

            return new __n53b181dd3a9626422d9f3e29(new __n0ad8e0b335efc1a90ca24b03(vin, calibrationIds, verificationNumbers), counters);
        }

        private static void WriteIdentifiers(XmlWriter writer, string elementName, IEnumerable<__n3a5a0a8d4f2711d2929c0d39> identifiers)
        {
            foreach (__n3a5a0a8d4f2711d2929c0d39 identifier in identifiers)
            {
                writer.WriteStartElement(elementName);
                writer.WriteAttributeString(LabelAttribute, identifier.__n38ef2cfb132d6c5ebd383418() ?? string.Empty);
                writer.WriteString(identifier.__n79cf34b187cf095e3735e2f8() ?? string.Empty);
                writer.WriteEndElement();
            }
        }
    }
}
