namespace Dashboard {
    /// <summary>
    /// The options section of the settings file: the upload of the message log, data sharing and
    /// the warnings shown before reads that may affect the vehicle.
    /// </summary>
    public class OptionSettings {
        private bool shareData;
        private bool uploadEnabled;
        private bool showOperationWarning;
        private bool vehicle4ByteIdentifiersInUse;
        private bool warnBeforeReadingCodes;
        /// <summary>
        /// Defaults for a missing options section: nothing is uploaded or shared, and every
        /// warning is shown until the user turns it off.
        /// </summary>
        internal OptionSettings() {
            showOperationWarning = true;
            vehicle4ByteIdentifiersInUse = true;
            warnBeforeReadingCodes = true;
        }
        public bool ShareData {
            get {
                return shareData;
            }
            set {
                shareData = value;
            }
        }
        public bool UploadEnabled {
            get {
                return uploadEnabled;
            }
            set {
                uploadEnabled = value;
            }
        }
        public bool ShowOperationWarning {
            get {
                return showOperationWarning;
            }
            set {
                showOperationWarning = value;
            }
        }
        public bool Vehicle4ByteIdentifiersInUse {
            get {
                return vehicle4ByteIdentifiersInUse;
            }
            set {
                vehicle4ByteIdentifiersInUse = value;
            }
        }
        public bool WarnBeforeReadingCodes {
            get {
                return warnBeforeReadingCodes;
            }
            set {
                warnBeforeReadingCodes = value;
            }
        }
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteElementString(global::App.PayloadLoader.ShareDataElement(), shareData.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.UploadEnabledElement(), uploadEnabled.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.ShowOperationWarningElement(), showOperationWarning.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.Vehicle4ByteIdentifiersElement(), vehicle4ByteIdentifiersInUse.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.WarnBeforeReadingCodesElement(), warnBeforeReadingCodes.ToString(culture));
        }
        /// <summary>
        /// Children are matched by name; a value missing from the file keeps its default, and a
        /// malformed one throws, leaving the whole section at its defaults in Load.
        /// </summary>
        public static OptionSettings FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            OptionSettings result = new OptionSettings();
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                string name = child.Name;
                if (name == global::App.PayloadLoader.ShareDataElement()) {
                    result.shareData = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.UploadEnabledElement()) {
                    result.uploadEnabled = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ShowOperationWarningElement()) {
                    result.showOperationWarning = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.Vehicle4ByteIdentifiersElement()) {
                    result.vehicle4ByteIdentifiersInUse = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.WarnBeforeReadingCodesElement()) {
                    result.warnBeforeReadingCodes = bool.Parse(child.InnerText);
                }
            }
            return result;
        }
    }
}
