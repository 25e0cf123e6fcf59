/*
 * Describes one gauge display: its name, three label data sources, two axis ranges, color bands
 * and integer layout settings. It persists the display as an XML file named after the page. Save
 * runs WriteTo, which writes a root element carrying a culture name and a version, and WriteXml
 * then writes each setting as a child element. Load runs ReadFrom, which finds that root, rebuilds
 * the culture from its attribute and hands it to FromXml. The file location is derived from the
 * current Name and the storage directory kept by GaugePages.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using App;
using Charting;
using Core;
using HostEvents;
using WelmeBex.Resources.General;

namespace PidSelection {
    public partial class GaugePage {
        private static readonly string documentVersion = PayloadLoader.ReadDocumentVersion();
        public static readonly string FileExtension = PayloadLoader.ReadFileExtension();
        private string name;
        private AxisRange primaryRangeValue;
        private AxisRange secondaryRangeValue;
        private DataMapping topLabel;
        private DataMapping middleLabel;
        private DataMapping bottomLabel;
        private ColorBands bands;
        private int firstIndex;
        private int secondIndex;
        private int digitCount;
        private AxisKind style;
        private int radius;
        private int thickness;
        /// <summary>
        /// Creation time that GaugePages uses to order pages. It is set at construction and
        /// replaced by the stored value when a file carries one.
        /// </summary>
        private DateTime timestamp;

        /// <summary>
        /// Used by FromXml, which fills the properties afterwards; Timestamp starts at the current
        /// time so a file without a timestamp element still yields one.
        /// </summary>
        private GaugePage() {
            Timestamp = DateTime.Now;
        }

        public GaugePage(string name, DataMapping topLabelSource, DataMapping middleLabelSource, DataMapping bottomLabelSource, AxisRange primaryRange, AxisRange secondaryRange, ColorBands bands, int firstIndex, int secondIndex, int digitCount, AxisKind style, int radius, int thickness) {
            Name = name;
            TopLabel = topLabelSource;
            MiddleLabel = middleLabelSource;
            BottomLabel = bottomLabelSource;
            PrimaryRange = primaryRange;
            SecondaryRange = secondaryRange;
            Bands = bands;
            FirstIndex = firstIndex;
            SecondIndex = secondIndex;
            DigitCount = digitCount;
            Style = style;
            Radius = radius;
            Thickness = thickness;
            Timestamp = DateTime.Now;
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public AxisRange PrimaryRange {
            get { return primaryRangeValue; }
            private set { primaryRangeValue = value; }
        }

        public AxisRange SecondaryRange {
            get { return secondaryRangeValue; }
            private set { secondaryRangeValue = value; }
        }

        public DataMapping TopLabel {
            get { return topLabel; }
            set { topLabel = value; }
        }

        public DataMapping MiddleLabel {
            get { return middleLabel; }
            set { middleLabel = value; }
        }

        public DataMapping BottomLabel {
            get { return bottomLabel; }
            set { bottomLabel = value; }
        }

        public ColorBands Bands {
            get { return bands; }
            private set { bands = value; }
        }

        public int FirstIndex {
            get { return firstIndex; }
            set { firstIndex = value; }
        }

        public int SecondIndex {
            get { return secondIndex; }
            set { secondIndex = value; }
        }

        public int DigitCount {
            get { return digitCount; }
            set { digitCount = value; }
        }

        public AxisKind Style {
            get { return style; }
            set { style = value; }
        }

        public int Radius {
            get { return radius; }
            set { radius = value; }
        }

        public int Thickness {
            get { return thickness; }
            set { thickness = value; }
        }

        /// <summary>
        /// The bands here run red at the low end: ColorFor gives Red up to 10, Orange above 10 up
        /// to 15, Yellow above 15 up to 20, and LightGreen above 20. Each access builds a fresh
        /// page with fresh data sources.
        /// </summary>
        public static GaugePage Default {
            get
            {
                return new GaugePage(Strings.FuelDisplayType_InstantFuelEconomy, new BoundValueSource(PidCodepoint.GetCatalog().Primary),
                    new BoundValueSource(PidCodepoint.GetCatalog().Secondary),
                    new FormulaValueSource(PidFormatter.Create(PidCodepoint.GetCatalog().Derived).ToExpression()), new AxisRange(0, 80, 17),
                    new AxisRange(400, 4000, 10), new ColorBands(new double[] {10, 15, 20, 30},
                        new Color[]
                        { Color.Red, Color.Orange, Color.Yellow, Color.LightGreen }), 1, 0, 3, AxisKind.Standard, 60, 22);
            }
        }

        /// <summary>
        /// Derived from the current Name on every access, so DeleteFile finds the file written by
        /// Save only while the name is unchanged. The name is passed through
        /// DirectoryHelper.SanitizeFileName before being combined with the extension.
        /// </summary>
        private string FilePath {
            get
            {
                string fileName = DirectoryHelper.SanitizeFileName(Name);
                return Path.Combine(GaugePages.StorageDirectory, string.Format(PayloadLoader.ReadText40362Len14(), fileName, FileExtension));
            }
        }

        public DateTime Timestamp {
            get { return timestamp; }
            private set { timestamp = value; }
        }

        /// <summary>
        /// Elements are found by tag rather than by position, so their order in the file does not
        /// matter. For the fields read through InnerText, a missing element yields a null node and
        /// the read throws, and malformed numbers or style names throw from the parse calls;
        /// GaugePages skips files that fail this way.
        /// </summary>
        public static GaugePage FromXml(XmlNode node, CultureInfo culture) {
            GaugePage page = new GaugePage();
            page.Name = node[PayloadLoader.ReadNameTag()].InnerText;
            page.TopLabel = DataMapping.ReadXml(node[PayloadLoader.ReadTopLabelTag()], culture);
            page.MiddleLabel = DataMapping.ReadXml(node[PayloadLoader.ReadMiddleLabelTag()], culture);
            page.BottomLabel = DataMapping.ReadXml(node[PayloadLoader.ReadBottomLabelTag()], culture);
            page.Bands = ColorBands.FromXml(node[PayloadLoader.ReadBandsTag()], culture);
            page.FirstIndex = int.Parse(node[PayloadLoader.ReadFirstIndexTag()].InnerText, culture);
            page.SecondIndex = int.Parse(node[PayloadLoader.ReadSecondIndexTag()].InnerText, culture);
            page.DigitCount = int.Parse(node[PayloadLoader.ReadDigitCountTag()].InnerText, culture);
            page.PrimaryRange = AxisRange.FromXml(node[PayloadLoader.ReadPrimaryRangeTag()], culture);
            page.SecondaryRange = AxisRange.FromXml(node[PayloadLoader.ReadSecondaryRangeTag()], culture);
            // Parses the enum by member name, which matches the Style.ToString() text written by
            // WriteXml.
            page.Style = (AxisKind)Enum.Parse(typeof(AxisKind), node[PayloadLoader.ReadStyleTag()].InnerText);
            page.Radius = int.Parse(node[PayloadLoader.ReadRadiusTag()].InnerText, culture);
            page.Thickness = int.Parse(node[PayloadLoader.ReadThicknessTag()].InnerText, culture);

            // The timestamp is optional; without it the page keeps the time set by the private
            // constructor.
            if (node[PayloadLoader.ReadTimestampTag()] != null) {
                page.Timestamp = DateTime.Parse(node[PayloadLoader.ReadTimestampTag()].InnerText, culture);
            }

            return page;
        }

        /// <summary>
        /// Writes only child elements, so the caller must supply the enclosing element, as WriteTo
        /// does with the root. The write order differs from the read order in FromXml, which is
        /// harmless because reading is by tag.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture) {
            writer.WriteStartElement(PayloadLoader.ReadNameTag());
            writer.WriteString(Name);
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadTopLabelTag());
            DataMapping.WriteXml(TopLabel, writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadMiddleLabelTag());
            DataMapping.WriteXml(MiddleLabel, writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadBottomLabelTag());
            DataMapping.WriteXml(BottomLabel, writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadPrimaryRangeTag());
            PrimaryRange.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadSecondaryRangeTag());
            SecondaryRange.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadBandsTag());
            Bands.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadFirstIndexTag());
            writer.WriteString(FirstIndex.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadSecondIndexTag());
            writer.WriteString(SecondIndex.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadDigitCountTag());
            writer.WriteString(DigitCount.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadStyleTag());
            writer.WriteString(Style.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadRadiusTag());
            writer.WriteString(Radius.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadThicknessTag());
            writer.WriteString(Thickness.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadTimestampTag());
            // Formatted with the culture passed in. With the invariant culture used by WriteTo,
            // this text holds whole seconds, so fractions of a second are lost across a save and
            // reload.
            writer.WriteString(Timestamp.ToString(culture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Clones each label source, range and band set, so the copy shares none of them with this
        /// page. The copy gets a new Timestamp from the constructor rather than the source's one.
        /// </summary>
        public GaugePage Clone() {
            return new GaugePage(Name, TopLabel.Clone(), MiddleLabel.Clone(), BottomLabel.Clone(), PrimaryRange.Clone(), SecondaryRange.Clone(), Bands.Clone(), FirstIndex, SecondIndex, DigitCount, Style, Radius, Thickness);
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file at FilePath, so saving twice under one name
        /// keeps only the latest content.
        /// </summary>
        public void Save() {
            using (FileStream stream = new FileStream(FilePath, FileMode.Create)) {
                WriteTo(stream);
            }
        }

        private void WriteTo(Stream stream) {
            // The Flush at the end is what pushes this writer's buffered output into the stream
            // before the using block in Save closes the file.
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 2;
            writer.Namespaces = false;
            writer.WriteStartDocument();
            // Saving uses the invariant culture and records its name in the root's culture
            // attribute, so ReadFrom parses numbers and the timestamp with the same rules.
            CultureInfo myCulture = CultureInfo.InvariantCulture;
            writer.WriteStartElement(PayloadLoader.ReadRootTag());
            writer.WriteAttributeString(PayloadLoader.ReadCultureAttribute(), myCulture.Name);
            writer.WriteAttributeString(PayloadLoader.ReadVersionAttribute(), documentVersion);
            WriteXml(writer, myCulture);
            writer.WriteEndElement();
            writer.Flush();
        }

        public static GaugePage Load(string path) {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                return ReadFrom(stream);
            }
        }

        private static GaugePage ReadFrom(Stream stream) {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities that the file
            // refers to.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(stream);
            XmlNode xmlNode = Support.XmlNodeLocator.FindNode(PayloadLoader.ReadRootTag(), xmlDocument.ChildNodes);
            // Rebuilds the culture that WriteTo recorded in the root attribute; an unknown name
            // makes GetCultureInfo throw.
            CultureInfo myCulture = CultureInfo.GetCultureInfo(xmlNode.Attributes[PayloadLoader.ReadCultureAttribute()].Value);
            return FromXml(xmlNode, myCulture);
        }

        /// <summary>
        /// Uses the path for the current Name, and the File.Exists check makes this a no-op for a
        /// page that was never saved.
        /// </summary>
        public void DeleteFile() {
            if (File.Exists(FilePath)) {
                File.Delete(FilePath);
            }
        }
    }
}
