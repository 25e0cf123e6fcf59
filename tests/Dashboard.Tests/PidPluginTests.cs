using System.Globalization;
using System.IO;
using System.Xml;
using WelmeBex.PIDPlugin;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// Part 009's PID description as the plug-in host saves and loads it.
    /// </summary>
    public class PidPluginTests
    {
        [Fact]
        public void InformationRoundTripsThroughXmlWithoutConvertersOrBounds()
        {
            var info = new PIDInformation("Boost", "Maker", PIDPluginPriority.MediumHigh, v => v * 2, v => v / 2, "kPa", "psi", new Bounds(0, 250), "boost-1");

            var text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                writer.WriteStartElement("Pid");
                info.ToXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }
            var document = new XmlDocument();
            document.LoadXml(text.ToString());

            PIDInformation loaded = PIDInformation.FromXml(document.DocumentElement, CultureInfo.InvariantCulture);
            Assert.Equal("Boost", loaded.Name);
            Assert.Equal("Maker", loaded.Manufacturer);
            Assert.Equal(PIDPluginPriority.MediumHigh, loaded.Priority);
            Assert.Equal("kPa", loaded.UnitsMetric);
            Assert.Equal("psi", loaded.UnitsEnglish);
            Assert.Equal("boost-1", loaded.UniqueId);
            Assert.Null(loaded.MetricToEnglishConverter);
            Assert.Null(loaded.BoundsMetric);
        }

        [Fact]
        public void UnknownPriorityNameIsRefused()
        {
            var document = new XmlDocument();
            document.LoadXml("<Pid><Name>a</Name><Manufacturer>b</Manufacturer><Priority>Urgent</Priority><UnitsMetric>c</UnitsMetric><UnitsEnglish>d</UnitsEnglish><UniqueId>e</UniqueId></Pid>");

            Assert.Throws<System.ArgumentException>(() => PIDInformation.FromXml(document.DocumentElement, CultureInfo.InvariantCulture));
        }
    }
}
