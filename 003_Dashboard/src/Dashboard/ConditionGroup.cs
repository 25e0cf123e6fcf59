/*
 * Holds a set of dashboard item entries plus a display mode and selection options, decides which
 * sensors are included, and stores that state as XML. Evaluate filters sensors by type against the
 * options when mode is the default value, and otherwise defers to an enabled matching entry.
 * WriteXml and ReadGroup form a matched pair over three child elements. Save and Load wrap them in
 * a root element that carries the culture name used to format values. Clone and CopyFrom copy the
 * base entries, mode and options into another group.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Core;
using Diagnostics.Monitor;
using HostEvents;

namespace Dashboard
{
    class ConditionGroup : DashboardItemCollection
    {
        static readonly string FileExtension = Properties_Resources.RecordFileExtension;
        public static readonly string DefaultValue = Properties_Resources.RecordFileFilter;

        #region Properties

        /// <summary>
        /// While mode equals its default value, Evaluate picks sensors by type using criterion; any
        /// other value makes it use the per-entry Enabled flags instead.
        /// </summary>
        DisplayMode mode = default(DisplayMode);

        /// <summary>
        /// Gets or Sets a selection of what to record.
        /// </summary>
        public DisplayMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public PidSelectionOptions Criterion
        {
            get { return criterion; }
            set { criterion = value; }
        }

        PidSelectionOptions criterion = PidSelectionOptions.Default;

        public override bool Evaluate(PidCodepoint sensor)
        {
            // Type tests run in this order and the first match returns, so a sensor that is an
            // instance of several of these types gets the answer of the earliest one. Example: a
            // numeric StandardPid that is not excluded, with AllSaePids false and NumericSaePids
            // true, returns true.
            if (mode == default(DisplayMode))
            {
                if (sensor is StandardPid)
                {
                    // Exclusion is checked before any option, so an excluded standard PID is
                    // rejected even when AllSaePids is set.
                    if (EcuSelectionModel.IsExcluded(sensor))
                        return false;
                    if (criterion.AllSaePids)
                        return true;
                    if (sensor.IsNumeric() && (criterion.NumericSaePids))
                        return true;

                    return false;
                }
                if (sensor is ExtendedPid)
                {
                    return criterion.Auxiliary;
                }
                if (sensor is FuelEconomyPid)
                {
                    return criterion.FuelUsage;
                }
                if (sensor is BrowseItem)
                {
                    return criterion.UserDefined;
                }
                if (sensor is PidDescriptor2)
                {
                    return criterion.Plugin;
                }
                if (sensor is CalculatedPid)
                {
                    return criterion.Calculated;
                }
                else
                    return false;
            }

            // In any non-default mode a sensor counts only if an entry matches it and that entry
            // is enabled; no match returns false.
            DashboardItemEntry traceParam = this.FindMatch(sensor);
            return ((traceParam != null) && traceParam.Enabled);
        }

        #endregion

        #region Cloning

        public ConditionGroup Clone()
        {
            ConditionGroup newRecord = new ConditionGroup();

            // copy the base attributes...
            newRecord.CopyFrom((DashboardItemCollection)this);

            // this object specific attributes...
            newRecord.criterion = criterion.Clone(); // deep copy to prevent shared references

            newRecord.mode = mode;

            return newRecord;
        }

        /// <summary>
        /// Unlike Clone, the options object is assigned as-is through Criterion rather than through
        /// criterion.Clone().
        /// </summary>
        internal void CopyFrom(ConditionGroup record)
        {
            base.Assign(record);
            mode = record.mode;

            Criterion = record.Criterion;
        }

        #endregion Cloning

        #region Save/Load routines

        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            // start export element:
            writer.WriteStartElement(Properties_Resources.RecordElementSensors);

            // save the sensors...
            foreach (DashboardItemEntry sensorTrace in items)
            {
                writer.WriteStartElement(Properties_Resources.RecordElementSensor);
                sensorTrace.Write(writer, culture);
                writer.WriteEndElement(); // sensor
            }
            writer.WriteEndElement(); // sensors

            // Save the customizations...
            writer.WriteStartElement(Properties_Resources.RecordElementSensorSelection);
            // The mode is stored by its enum name so ReadGroup can turn it back with Enum.Parse.
            writer.WriteString(mode.ToString());
            writer.WriteEndElement(); // sensor selection

            // Save the customizations...
            writer.WriteStartElement(Properties_Resources.RecordElementLogPrivacyOptions);
            criterion.WriteXml(writer, culture);
            writer.WriteEndElement(); // privacy
        }

        public static ConditionGroup ReadGroup(XmlNode node, CultureInfo culture)
        {
            ConditionGroup syncedRecord = new ConditionGroup();
            // Children are looked up by name, not position. If the sensors or selection element is
            // absent, the indexer yields null and the call throws; single entries that TryRead
            // rejects are skipped instead.
            foreach (XmlNode element in node[Properties_Resources.RecordElementSensors].SelectNodes(Properties_Resources.RecordElementSensor))
            {
                DashboardItemEntry sensorTrace = new DashboardItemEntry(null);
                if (sensorTrace.TryRead(element, culture))
                    syncedRecord.items.Add(sensorTrace);
            }
            syncedRecord.mode = (DisplayMode)Enum.Parse(typeof(DisplayMode), node[Properties_Resources.RecordElementSensorSelection].InnerText);

            syncedRecord.criterion = PidSelectionOptions.FromXml(node[Properties_Resources.RecordElementLogPrivacyOptions], culture);

            return syncedRecord;
        }

        static public ConditionGroup Load(string filename)
        {
            ConditionGroup newProfile = null;
            using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops the document from fetching external resources such as DTDs
                // while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileStream);

                XmlNode node = Support.XmlNodeLocator.FindNode(Properties_Resources.XmlKeyData, xmlDoc.ChildNodes);
                if (node != null)
                {
                    // The culture named in the root attribute is passed down to parse the stored
                    // values. If no root element is found, Load returns null.
                    CultureInfo culture = CultureInfo.GetCultureInfo(node.Attributes[Properties_Resources.ParseCultureName].Value);
                    newProfile = ReadGroup(node, culture);
                }
            }
            return newProfile;
        }

        public void Save(string filename)
        {
            // FileMode.Create replaces any existing file. Values are always written with the
            // invariant culture, whose name goes into the root attribute for Load.
            using (FileStream fileStream = new FileStream(filename, FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(fileStream, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;
                writer.WriteStartDocument();

                CultureInfo culture = CultureInfo.InvariantCulture;

                // create the document header
                writer.WriteStartElement(Properties_Resources.XmlKeyData);
                writer.WriteAttributeString(Properties_Resources.ParseCultureName, culture.Name);
                writer.WriteAttributeString(Properties_Resources.TagPackagePlatform, FileExtension);

                WriteXml(writer, culture);

                writer.WriteEndElement(); // data

                // close the file
                writer.Close();
            }
        }

        #endregion
    }
}
