namespace Dashboard {
    /// <summary>
    /// The adapter options kept in the settings file for every vehicle: whether the adapter's
    /// J1850 safe mode is turned off.
    /// </summary>
    public class SettingsFileOptions {
        private bool disableJ1850SafeMode;
        internal SettingsFileOptions() {
        }
        /// <summary>
        /// Off unless the user turns it on after the warning; the adapter is told on each change.
        /// </summary>
        public bool DisableJ1850SafeModeDangerouslyCanCauseDamageToTheProgrammingPods {
            get {
                return disableJ1850SafeMode;
            }
            set {
                disableJ1850SafeMode = value;
            }
        }
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteElementString(global::App.PayloadLoader.DisableJ1850SafeModeElement(), disableJ1850SafeMode.ToString(culture));
        }
        public static SettingsFileOptions FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            SettingsFileOptions result = new SettingsFileOptions();
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                if (child.Name == global::App.PayloadLoader.DisableJ1850SafeModeElement()) {
                    result.disableJ1850SafeMode = bool.Parse(child.InnerText);
                }
            }
            return result;
        }
    }
}
