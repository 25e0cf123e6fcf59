using System.Collections.Generic;

namespace Dashboard {
    /// <summary>
    /// How the program talks to the current vehicle through the adapter: the adapter commands
    /// that are not sent (entered by the user, or found unsupported automatically), whether
    /// the found ones are remembered, and the header, mode 09 and protocol choices.
    /// </summary>
    public class CommLinkSettings {
        private readonly List<string> userEnteredUnsupportedCommands = new List<string>();
        private readonly List<string> automaticUnsupportedCommands = new List<string>();
        private bool rememberAutomaticUnsupportedCommands = true;
        private bool freezeHeaders;
        private bool disableMode09;
        private bool tryNonOBD2Protocols;
        internal CommLinkSettings() {
        }
        /// <summary>
        /// The list itself is returned, so callers edit it in place.
        /// </summary>
        public List<string> GetUserEnteredUnsupportedCommands() {
            return userEnteredUnsupportedCommands;
        }
        public List<string> GetAutomaticUnsupportedCommands() {
            return automaticUnsupportedCommands;
        }
        public bool GetRememberAutomaticUnsupportedCommands() {
            return rememberAutomaticUnsupportedCommands;
        }
        public void SetRememberAutomaticUnsupportedCommands(bool value) {
            rememberAutomaticUnsupportedCommands = value;
        }
        public bool GetFreezeHeaders() {
            return freezeHeaders;
        }
        public void SetFreezeHeaders(bool value) {
            freezeHeaders = value;
        }
        public bool GetDisableMode09() {
            return disableMode09;
        }
        public void SetDisableMode09(bool value) {
            disableMode09 = value;
        }
        public bool GetTryNonOBD2Protocols() {
            return tryNonOBD2Protocols;
        }
        public void SetTryNonOBD2Protocols(bool value) {
            tryNonOBD2Protocols = value;
        }
        /// <summary>
        /// The automatically found commands are written only while they are to be remembered,
        /// so turning that off forgets them at the next start.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            WriteCommands(writer, global::App.PayloadLoader.UserUnsupportedCommandsElement(), userEnteredUnsupportedCommands);
            if (rememberAutomaticUnsupportedCommands) {
                WriteCommands(writer, global::App.PayloadLoader.AutomaticUnsupportedCommandsElement(), automaticUnsupportedCommands);
            }
            writer.WriteElementString(global::App.PayloadLoader.RememberUnsupportedCommandsElement(), rememberAutomaticUnsupportedCommands.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.FreezeHeadersElement(), freezeHeaders.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.DisableMode09Element(), disableMode09.ToString(culture));
            writer.WriteElementString(global::App.PayloadLoader.TryNonObd2ProtocolsElement(), tryNonOBD2Protocols.ToString(culture));
        }
        private static void WriteCommands(System.Xml.XmlWriter writer, string elementName, List<string> commands) {
            writer.WriteStartElement(elementName);
            foreach (string command in commands) {
                writer.WriteElementString(global::App.PayloadLoader.CommandElement(), command);
            }
            writer.WriteEndElement();
        }
        public static CommLinkSettings FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            CommLinkSettings result = new CommLinkSettings();
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                string name = child.Name;
                if (name == global::App.PayloadLoader.UserUnsupportedCommandsElement()) {
                    ReadCommands(child, result.userEnteredUnsupportedCommands);
                } else if (name == global::App.PayloadLoader.AutomaticUnsupportedCommandsElement()) {
                    ReadCommands(child, result.automaticUnsupportedCommands);
                } else if (name == global::App.PayloadLoader.RememberUnsupportedCommandsElement()) {
                    result.rememberAutomaticUnsupportedCommands = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.FreezeHeadersElement()) {
                    result.freezeHeaders = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.DisableMode09Element()) {
                    result.disableMode09 = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.TryNonObd2ProtocolsElement()) {
                    result.tryNonOBD2Protocols = bool.Parse(child.InnerText);
                }
            }
            return result;
        }
        private static void ReadCommands(System.Xml.XmlNode node, List<string> commands) {
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                if (child.Name == global::App.PayloadLoader.CommandElement()) {
                    commands.Add(child.InnerText);
                }
            }
        }
    }
}
