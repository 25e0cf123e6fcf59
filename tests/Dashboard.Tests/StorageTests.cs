using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using Labels;
using Shell;
using File = Shell.File;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// Part 007's file and folder values and the XML of stored vehicles.
    /// </summary>
    public class StorageTests
    {
        [Fact]
        public void FileKeepsItsPathThroughSerializingAndConverting()
        {
            var file = new File("logs/trip.csv");
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, file);
                stream.Position = 0;
                Assert.Equal("logs/trip.csv", ((File)formatter.Deserialize(stream)).FullPath);
            }

            var converter = new FileTypeConverter();
            Assert.Equal("logs/trip.csv", converter.ConvertTo(null, null, file, typeof(string)));
            Assert.Equal("a.txt", ((File)converter.ConvertFrom(null, null, "a.txt")).FullPath);
            Assert.Equal(false, converter.ConvertTo(null, null, file, typeof(int)));
            var made = (File)converter.CreateInstance(null, new Hashtable { { Annotations.StringTable.GetText4578Len16(), "b.txt" } });
            Assert.Equal("b.txt", made.FullPath);
        }

        [Fact]
        public void FolderResolvesItsPathAndConverts()
        {
            var folder = new Folder("data");
            Assert.Equal(Path.GetFullPath("data"), folder.ToString());
            Assert.Equal("data", folder.Name);

            var converter = new FolderTypeConverter();
            Assert.Equal(folder.ToString(), converter.ConvertTo(null, null, folder, typeof(string)));
            Assert.Equal(Path.GetFullPath("x"), converter.ConvertFrom(null, null, "x").ToString());
        }

        [Fact]
        public void StoredVehicleValuesRoundTripThroughXml()
        {
            var culture = CultureInfo.GetCultureInfo("de-DE");
            var vehicle = new VehicleSerializer();
            vehicle.CreateList(null).Values.AddRange(new[] { 1.5, -2.25 });
            vehicle.CreateList(null);

            string xml = Write(vehicle, culture);
            Assert.Contains("1,5", xml);

            var document = new XmlDocument();
            document.LoadXml(xml);
            VehicleSerializer read = VehicleSerializer.Read(document.DocumentElement, culture);
            Assert.Equal(xml, Write(read, culture));
            Assert.Equal(2, VehicleListSerializer.Read(document.DocumentElement.FirstChild, culture).GetRange().Count);
        }

        private static string Write(VehicleSerializer vehicle, CultureInfo culture)
        {
            var text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                vehicle.Write(writer, culture);
            }
            return text.ToString();
        }
    }
}
