namespace Dashboard {
    /// <summary>
    /// The profile section of the settings file: the name of the monitor standard the user
    /// chose, by which the monitor view and the monitor report find its module information.
    /// </summary>
    public class ProfileSettings {
        private string name = string.Empty;
        internal ProfileSettings() {
        }
        /// <summary>
        /// Empty until a standard is chosen.
        /// </summary>
        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteElementString(global::App.PayloadLoader.ProfileNameElement(), name ?? string.Empty);
        }
        public static ProfileSettings FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            ProfileSettings result = new ProfileSettings();
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                if (child.Name == global::App.PayloadLoader.ProfileNameElement()) {
                    result.name = child.InnerText;
                }
            }
            return result;
        }
    }
}
