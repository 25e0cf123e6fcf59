/*
 * Defines the registration record for a vehicle interface: serial number, device name, product and
 * customer, serialized with XmlSerializer under names looked up by enum key. The RegistrationRoot
 * and RegistrationElement attributes resolve those names from RegistrationXmlNames.ElementNames
 * when the attributes are created. Unlike the activation request, the record carries no platform,
 * and its names do not come from literal strings.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using WelmeBex;

namespace Registration {
    [Serializable]
    [RegistrationRoot(RegistrationXmlNames.RegistrationElementKey.Root)]
    [PreserveAttribute(AllMembers = true)]
    public class RegistrationRecord {
        private string _serialNumber;
        private string _deviceName;
        private Licensing.Product _product;
        private Licensing.Customer _customer;

        [RegistrationElement(RegistrationXmlNames.RegistrationElementKey.SerialNumber)]
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        [RegistrationElement(RegistrationXmlNames.RegistrationElementKey.DeviceName)]
        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }
        [RegistrationElement(RegistrationXmlNames.RegistrationElementKey.Product)]
        public Licensing.Product Product
        {
            get { return _product; }
            set { _product = value; }
        }
        [RegistrationElement(RegistrationXmlNames.RegistrationElementKey.Customer)]
        public Licensing.Customer Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }
    }
    
    public static class RegistrationXmlNames {
        /// <summary>
        /// Each key must have a matching ElementNames entry, or creating the attribute throws
        /// KeyNotFoundException.
        /// </summary>
        public enum RegistrationElementKey {
            Root,
            SerialNumber,
            DeviceName,
            Product,
            Customer,
        }
        #region Xml object element and attribute names
        /// <summary>
        /// Each name is read once from App.PayloadLoader when RegistrationXmlNames is first used.
        /// </summary>
        internal static readonly string  RootName                 = (string)App.PayloadLoader.ReadText60722Len54();
        internal static readonly string  SerialNumberName         = (string)App.PayloadLoader.ReadText37580Len20();
        internal static readonly string  DeviceNameName           = (string)App.PayloadLoader.ReadText59336Len40();
        internal static readonly string  ProductName              = (string)App.PayloadLoader.ReadText74248Len14();
        internal static readonly string  CustomerName             = (string)App.PayloadLoader.ReadText26698Len16();

        /// <summary>
        /// Built after the name fields because static initializers run in source order. Placing it
        /// earlier would store nulls as element names.
        /// </summary>
        internal static readonly Dictionary<RegistrationElementKey, string> ElementNames = new Dictionary<RegistrationElementKey, string>() {
            {  RegistrationElementKey.Root, RootName },
            {  RegistrationElementKey.SerialNumber, SerialNumberName },
            {  RegistrationElementKey.DeviceName, DeviceNameName },
            {  RegistrationElementKey.Product, ProductName },
            {  RegistrationElementKey.Customer, CustomerName },
        };
        #endregion
    }
    public class RegistrationRootAttribute : XmlRootAttribute {
        /// <summary>
        /// Supplies the root element name from ElementNames at the moment the serializer reads the
        /// attribute.
        /// </summary>
        public RegistrationRootAttribute(RegistrationXmlNames.RegistrationElementKey item) : base(RegistrationXmlNames.ElementNames[item]) {
        }
    }
    public class RegistrationElementAttribute : XmlElementAttribute {
        /// <summary>
        /// Supplies each property's element name the same way, so renaming an element only means
        /// changing its entry in RegistrationXmlNames.
        /// </summary>
        public RegistrationElementAttribute(RegistrationXmlNames.RegistrationElementKey item) : base(RegistrationXmlNames.ElementNames[item]) {
        }
    }

}
