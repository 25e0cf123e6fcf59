using System;
using System.Globalization;
using System.Linq;
using System.Xml;

using App;
using Core;
using Vehicle.Diagnostics;

namespace HostEvents
{
    /// <summary>
    /// A value source showing a fuel statistic rather than one PID: the fuel rate, the instant
    /// fuel economy or the total fuel used. It is named by the unit its statistic is shown in.
    /// </summary>
    public class StatisticValueSource : DataMapping
    {
        private StatisticType statistic;

        private StatisticValueSource(StatisticType statistic)
        {
            this.statistic = statistic;
        }

        /// <summary>
        /// A source of the first statistic, to be read from a saved layout with FromXml.
        /// </summary>
        public static StatisticValueSource Create()
        {
            return new StatisticValueSource(StatisticType.Fuel_Rate);
        }

        public StatisticType GetStatistic()
        {
            return statistic;
        }

        /// <summary>
        /// Reads the statistic from the element of the node that names it; a node without it, or
        /// with a statistic no longer known, gives null.
        /// </summary>
        public DataMapping FromXml(XmlNode node, CultureInfo culture)
        {
            XmlElement element = node != null ? node[PayloadLoader.ReadText41436Len30()] : null;
            StatisticType value;
            if (element == null || !Enum.TryParse(element.InnerText.Trim(), out value) || !Enum.IsDefined(typeof(StatisticType), value))
            {
                return null;
            }
            statistic = value;
            return this;
        }

        public override string ElementName
        {
            get { return PayloadLoader.ReadText41436Len30(); }
        }

        public override void WriteContent(XmlWriter writer, CultureInfo uiCulture)
        {
            writer.WriteString(statistic.ToString());
        }

        public override DataMapping Clone()
        {
            return new StatisticValueSource(statistic);
        }

        /// <summary>
        /// The label of the statistic's unit in the units the document sets.
        /// </summary>
        public override string GetTextFor(StorageDocument document)
        {
            UnitCategory category = GetCategory();
            return category != null
                ? document.GetUnit(category).GetDisplayName()
                : UnitCatalog.GetParameterSet(GetMeasurement()).GetParameters().First().Label;
        }

        /// <summary>
        /// A statistic reads no PID of its own.
        /// </summary>
        public override PidCodepoint[] GetChildren()
        {
            return new PidCodepoint[0];
        }

        public override string GetName()
        {
            return Name(true);
        }

        /// <summary>
        /// The statistic is named by its unit in the chosen unit system, e.g. a fuel economy as
        /// the metric or the English economy unit.
        /// </summary>
        public override string Name(bool metric)
        {
            return GetTextFor(metric ? StorageDocument.CreateMetricDefaults() : StorageDocument.CreateEnglishDefaults());
        }

        public override bool Matches(DataMapping other)
        {
            StatisticValueSource source = other as StatisticValueSource;
            return source != null && source.statistic == statistic;
        }

        public override string GetDescription()
        {
            return WelmeBex.Resources.ResourceUtilities.GetDescription(GetMeasurement());
        }

        public override string ToString()
        {
            return statistic.ToString();
        }

        /// <summary>
        /// The quantity the statistic measures: the fuel rate a flow, the instant statistic an
        /// economy, the total a volume.
        /// </summary>
        private MeasurementUnit GetMeasurement()
        {
            switch (statistic)
            {
                case StatisticType.Instant:
                    return MeasurementUnit.FuelEconomy;
                case StatisticType.Total:
                    return MeasurementUnit.FluidVolume;
                default:
                    return MeasurementUnit.FuelRate;
            }
        }

        private UnitCategory GetCategory()
        {
            MeasurementUnit measurement = GetMeasurement();
            return UnitCategories.GetAll().FirstOrDefault(category => category.GetSettingKey() == measurement);
        }
    }
}
