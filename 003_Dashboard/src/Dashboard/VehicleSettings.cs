namespace Dashboard {
    /// <summary>
    /// The current vehicle's section of the settings file: its communication link settings.
    /// </summary>
    public class VehicleSettings {
        private CommLinkSettings commLink;
        internal VehicleSettings() {
            commLink = new CommLinkSettings();
        }
        public CommLinkSettings CommLink {
            get {
                return commLink;
            }
        }
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteStartElement(global::App.PayloadLoader.CommLinkElement());
            commLink.WriteXml(writer, culture);
            writer.WriteEndElement();
        }
        public static VehicleSettings FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            VehicleSettings result = new VehicleSettings();
            System.Xml.XmlElement commLinkElement = node[global::App.PayloadLoader.CommLinkElement()];
            if (commLinkElement != null) {
                result.commLink = CommLinkSettings.FromXml(commLinkElement, culture);
            }
            return result;
        }
    }
}
