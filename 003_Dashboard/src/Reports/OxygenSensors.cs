using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Core;

namespace Reports
{
    /// <summary>
    /// Oxygen sensor data: which sensors the vehicle has, and the test results of each sensor.
    /// </summary>
    public class OxygenSensors
    {
        private const string SensorElementName = "Sensor";
        private const string GroupElementName = "Group";
        private const string ReadingElementName = "Reading";

        public OxygenSensors(List<SensorInfo> sensors, List<SensorGroup> sensorGroups, bool testID81Available)
        {
            Sensors = sensors ?? new List<SensorInfo>();
            SensorGroups = sensorGroups ?? new List<SensorGroup>();
            TestID81Available = testID81Available;
        }

        /// <summary>
        /// The sensors and whether the vehicle has each.
        /// </summary>
        public List<SensorInfo> Sensors { get; private set; }

        public List<SensorGroup> SensorGroups { get; private set; }

        /// <summary>
        /// Whether the vehicle reports the pass/fail test ($81); without it results count as
        /// incomplete.
        /// </summary>
        public bool TestID81Available { get; private set; }

        /// <summary>
        /// Writes the data as elements of the current element, numbers in the given culture.
        /// </summary>
        public void WriteTo(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteAttributeString("testId81", TestID81Available.ToString(culture));

            foreach (SensorInfo sensor in Sensors)
            {
                writer.WriteStartElement(SensorElementName);
                writer.WriteAttributeString("name", sensor.Name);
                writer.WriteAttributeString("available", sensor.Available().ToString(culture));
                writer.WriteEndElement();
            }

            foreach (SensorGroup group in SensorGroups)
            {
                writer.WriteStartElement(GroupElementName);
                writer.WriteAttributeString("name", group.Name.Name);
                writer.WriteAttributeString("available", group.Name.Available().ToString(culture));
                foreach (SensorReading reading in group.OxygenTestQueries)
                {
                    writer.WriteStartElement(ReadingElementName);
                    writer.WriteAttributeString("description", reading.Description);
                    writer.WriteAttributeString("value", reading.Value.ToString(culture));
                    writer.WriteAttributeString("min", reading.MinimumValue.ToString(culture));
                    writer.WriteAttributeString("max", reading.MaximumValue.ToString(culture));
                    writer.WriteAttributeString("units", reading.Units ?? string.Empty);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads data that WriteTo wrote into the node.
        /// </summary>
        public static OxygenSensors ReadFrom(XmlNode node, CultureInfo culture)
        {
            List<SensorInfo> sensors = new List<SensorInfo>();
            List<SensorGroup> groups = new List<SensorGroup>();

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == SensorElementName)
                {
                    sensors.Add(new SensorInfo(child.Attributes["name"].Value, bool.Parse(child.Attributes["available"].Value)));
                }
                else if (child.Name == GroupElementName)
                {
                    List<SensorReading> readings = new List<SensorReading>();
                    foreach (XmlNode item in child.ChildNodes)
                    {
                        if (item.Name != ReadingElementName)
                            continue;

                        readings.Add(new SensorReading(
                            item.Attributes["description"].Value,
                            double.Parse(item.Attributes["value"].Value, culture),
                            double.Parse(item.Attributes["min"].Value, culture),
                            double.Parse(item.Attributes["max"].Value, culture),
                            item.Attributes["units"].Value));
                    }
                    groups.Add(new SensorGroup(new SensorInfo(child.Attributes["name"].Value, bool.Parse(child.Attributes["available"].Value)), readings));
                }
            }

            XmlAttribute testId81 = node.Attributes["testId81"];
            return new OxygenSensors(sensors, groups, testId81 != null && bool.Parse(testId81.Value));
        }
    }
}
