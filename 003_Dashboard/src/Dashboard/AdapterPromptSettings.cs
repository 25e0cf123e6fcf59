namespace Dashboard {
    /// <summary>
    /// The adapter section of the settings file: whether a calibration read asks first
    /// (ConfirmCalibrationRead), and the two switches that both must be on for the adapter's firmware check to
    /// run when a connection is made (FirmwareCheckEnabled, FirmwareCheckOnConnect).
    /// </summary>
    public class AdapterPromptSettings {
        private bool confirmCalibrationRead;
        private bool firmwareCheckEnabled;
        private bool firmwareCheckOnConnect;
        /// <summary>
        /// Defaults for a missing section: the calibration read asks first and the firmware
        /// check runs on connection.
        /// </summary>
        internal AdapterPromptSettings() {
            confirmCalibrationRead = true;
            firmwareCheckEnabled = true;
            firmwareCheckOnConnect = true;
        }
        public bool ConfirmCalibrationRead {
            get {
                return confirmCalibrationRead;
            }
            set {
                confirmCalibrationRead = value;
            }
        }
        public bool FirmwareCheckEnabled {
            get {
                return firmwareCheckEnabled;
            }
            set {
                firmwareCheckEnabled = value;
            }
        }
        public bool FirmwareCheckOnConnect {
            get {
                return firmwareCheckOnConnect;
            }
            set {
                firmwareCheckOnConnect = value;
            }
        }
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteElementString(global::App.PayloadLoader.ConfirmCalibrationReadElement(), confirmCalibrationRead.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.FirmwareCheckElement(), firmwareCheckEnabled.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.FirmwareCheckOnConnectElement(), firmwareCheckOnConnect.ToString(culture));
        }
        public static AdapterPromptSettings FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            AdapterPromptSettings result = new AdapterPromptSettings();
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                string name = child.Name;
                if (name == global::App.PayloadLoader.ConfirmCalibrationReadElement()) {
                    result.confirmCalibrationRead = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.FirmwareCheckElement()) {
                    result.firmwareCheckEnabled = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.FirmwareCheckOnConnectElement()) {
                    result.firmwareCheckOnConnect = bool.Parse(child.InnerText);
                }
            }
            return result;
        }
    }
}
