using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;
using Core;
using Dashboard;

namespace FirmwareUpdates
{
    /// <summary>
    /// The adapter's firmware check: the firmware the connected adapter reports is compared with
    /// the latest firmware the update service names for the device, and a newer one is shown in
    /// the error banner. The request names the program, its file version and its assembly.
    /// </summary>
    public class FirmwareUpdateChecker
    {
        private readonly EcuSelectionModel obd;
        private readonly IErrorBanner errorBanner;
        private readonly string userAgent;

        public FirmwareUpdateChecker(EcuSelectionModel obd, IErrorBanner errorBanner, string productName, string fileVersion, string assemblyName)
        {
            this.obd = obd;
            this.errorBanner = errorBanner;
            this.userAgent = productName + "/" + fileVersion + " (" + assemblyName + ")";
        }

        /// <summary>
        /// The check at start: an adapter already connected is checked now; otherwise the first
        /// connection checks it.
        /// </summary>
        public void CheckAtStart()
        {
            if (obd.IsConnected())
            {
                CheckFirmware(true);
            }
        }

        /// <summary>
        /// Checks the connected adapter's firmware. An adapter that names no firmware of its own
        /// (a plain ELM327) is not checked. A check made on its own (automatic) passes over an
        /// update service that cannot be reached; one the user asked for reports it.
        /// </summary>
        public void CheckFirmware(bool automatic)
        {
            ScanSession hardware = obd.ReadHardwareInfo();
            if (!hardware.IsValid())
            {
                return;
            }
            Version installed = ParseVersion(hardware.GetFirmwareId());
            Version latest;
            try
            {
                latest = FetchLatest(hardware.GetDeviceName());
            }
            catch (WebException)
            {
                if (automatic)
                {
                    return;
                }
                throw;
            }
            if (installed != null && latest != null && latest > installed)
            {
                errorBanner.ErrorMessage = WelmeBex.Resources.OBDLink.Strings.OBDLinkFirmwareUpdateAvailableText + " " + hardware.GetDeviceName() + " " + latest;
            }
        }

        /// <summary>
        /// The version the update service names as the device's latest (its latest/version
        /// element); null when it names none.
        /// </summary>
        private Version FetchLatest(string deviceName)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.UserAgent] = userAgent;
                string document = client.DownloadString(string.Format(Properties_Resources.UpdateUri, Properties_Resources.UpdateBaseUri, Uri.EscapeDataString(deviceName)));
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(document);
                XmlNode version = xml.SelectSingleNode("/latest/version");
                return version == null ? null : ParseVersion(version.InnerText);
            }
        }

        /// <summary>
        /// The first dotted number in a firmware identity such as "STN1110 v4.2.1".
        /// </summary>
        private static Version ParseVersion(string text)
        {
            Match match = Regex.Match(text ?? string.Empty, @"\d+(\.\d+)+");
            return match.Success ? new Version(match.Value) : null;
        }
    }
}
