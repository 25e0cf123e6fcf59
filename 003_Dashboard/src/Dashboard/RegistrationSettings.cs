namespace Dashboard {
    /// <summary>
    /// The registration section of the settings file: whether the user agreed to register the
    /// adapter.
    /// </summary>
    public class RegistrationSettings {
        private bool consentGiven;
        internal RegistrationSettings() {
        }
        /// <summary>
        /// False until the user answers yes; the connection asks again while it is false.
        /// </summary>
        public bool ConsentGiven {
            get {
                return consentGiven;
            }
            set {
                consentGiven = value;
            }
        }
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteElementString((string)global::App.PayloadLoader.ConsentGivenElement(), consentGiven.ToString(culture));
        }
        public static RegistrationSettings FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            RegistrationSettings result = new RegistrationSettings();
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                if (child.Name == (string)global::App.PayloadLoader.ConsentGivenElement()) {
                    result.consentGiven = bool.Parse(child.InnerText);
                }
            }
            return result;
        }
    }
}
