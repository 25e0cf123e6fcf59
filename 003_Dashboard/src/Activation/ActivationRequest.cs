/*
 * Defines the payload for requesting an activation code. It is a record ready for XmlSerializer
 * that carries a device's serial number and name, the product, the client platform and the
 * customer, each under a fixed element name.
 */
using System;
using System.Xml.Serialization;
using WelmeBex;

namespace Activation {
    [Serializable]
    [XmlRoot("OBDLinkActivationCodeRequest")]
    [PreserveAttribute(AllMembers = true)]
    public class ActivationRequest {
        [XmlElement("SerialNumber")]
        public string SerialNumber { get; set; }
        [XmlElement("DeviceName")]
        public string DeviceName { get; set; }
        [XmlElement("Product")]
        public Licensing.Product Product { get; set; }
        [XmlElement("Plaform")]
        public Licensing.ClientPlatform Platform { get; set; }
        [XmlElement("Customer")]
        public Licensing.Customer Customer { get; set; }
    }
}
