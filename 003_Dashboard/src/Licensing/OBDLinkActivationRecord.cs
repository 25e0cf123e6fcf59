/*
 * Defines the stored license record and how it travels as text. ToBase64 serializes the record
 * with XmlSerializer to UTF-8 XML and then to Base64. FromBase64 reverses that and accepts the
 * result only if its key matches the expected one. Root and element names are not literals: the
 * LicenseRoot and LicenseElement attributes look them up by enum key in
 * LicenseXmlNames.ElementNames when the serializer reads the attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using WelmeBex;

namespace Licensing {
    [Serializable]
    [LicenseRoot(LicenseXmlNames.LicenseElementKey.Root)]
    [PreserveAttribute(AllMembers = true)]
    public class LicenseRecord2 {
        private string _licenseKey;
        private string _machineId;
        private bool _isLicensed;
        private bool _isTrial;
        private bool _isActivated;
        private DateTime _expiryDate;

        [LicenseElement(LicenseXmlNames.LicenseElementKey.LicenseKey)]
        public string LicenseKey
        {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }
        [LicenseElement(LicenseXmlNames.LicenseElementKey.MachineId)]
        public string MachineId
        {
            get { return _machineId; }
            set { _machineId = value; }
        }
        [LicenseElement(LicenseXmlNames.LicenseElementKey.IsLicensed)]
        public bool IsLicensed
        {
            get { return _isLicensed; }
            set { _isLicensed = value; }
        }
        [LicenseElement(LicenseXmlNames.LicenseElementKey.IsTrial)]
        public bool IsTrial
        {
            get { return _isTrial; }
            set { _isTrial = value; }
        }
        [LicenseElement(LicenseXmlNames.LicenseElementKey.IsActivated)]
        public bool IsActivated
        {
            get { return _isActivated; }
            set { _isActivated = value; }
        }
        [LicenseElement(LicenseXmlNames.LicenseElementKey.ExpiryDate)]
        public DateTime ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }
        /// <summary>
        /// Left out of the XML because its value is computed from the other fields.
        /// </summary>
        [XmlIgnore]
        public bool IsValid {
            // A record is valid only when IsLicensed is set. A trial also fails once the current
            // UTC time passes ExpiryDate, while a non-trial ignores the date. For example,
            // IsLicensed true, IsTrial true and ExpiryDate yesterday gives false; the same record
            // with IsTrial false gives true.
            get {
                if (_isLicensed) {
                    if (_isTrial && DateTime.UtcNow > _expiryDate)
                        return false;
                    return true;
                }
                return false;
            }
        }

        public string ToBase64() {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding the
            // xsi and xsd namespace declarations to the root element.
            ns.Add(string.Empty, string.Empty);
            XmlSerializer serializer = new XmlSerializer(typeof(LicenseRecord2));
            using (MemoryStream stream = new MemoryStream()) {
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
                serializer.Serialize(writer, this, ns);
                // Flush moves the buffered text into the stream before ToArray reads it. Without
                // it, the Base64 could be empty or cut short.
                writer.Flush();
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static LicenseRecord2 FromBase64(string licenseKey, string data) {
            LicenseRecord2 record = null;
            // Any failure, such as bad or null Base64 or malformed XML, is swallowed and leaves
            // record null. Callers therefore get null for both a key mismatch and corrupt input.
            try {
                XmlSerializer serializer = new XmlSerializer(typeof(LicenseRecord2));
                using (MemoryStream stream = new MemoryStream()) {
                    using (StreamWriter writer = new StreamWriter(stream)) {
                        // The Base64 is decoded to bytes, read as UTF-8 text and written into a
                        // fresh stream. The Seek below rewinds that stream so the serializer reads
                        // it from the start.
                        writer.Write(Encoding.UTF8.GetString(Convert.FromBase64String(data)));
                        writer.Flush();
                        stream.Seek(0, SeekOrigin.Begin);
                        record = (LicenseRecord2)serializer.Deserialize(stream);
                        // A record whose LicenseKey differs from the expected key yields null,
                        // exactly as a failed parse does.
                        if (record.LicenseKey != licenseKey)
                            return null;
                    }
                }
            } catch {
            }
            return record;
        }
    }
    
    public static class LicenseXmlNames {
        /// <summary>
        /// Every key needs an entry in ElementNames. Otherwise the attribute constructors below
        /// throw KeyNotFoundException when the attribute is created.
        /// </summary>
        public enum LicenseElementKey {
            Root,
            LicenseKey,
            MachineId,
            IsLicensed,
            IsTrial,
            IsActivated,
            ExpiryDate,
        }
        #region Xml object element and attribute names
        internal static readonly string  RootName                 = (string)App.PayloadLoader.ReadText66718Len28();
        internal static readonly string  LicenseKeyName           = (string)App.PayloadLoader.ReadText66242Len20();
        internal static readonly string  MachineIdName            = (string)App.PayloadLoader.dge();
        internal static readonly string  IsLicensedName           = (string)App.PayloadLoader.eew();
        internal static readonly string  IsTrialName              = (string)App.PayloadLoader.ReadText45654Len14();
        internal static readonly string  IsActivatedName          = (string)App.PayloadLoader.ReadText64812Len32();
        internal static readonly string  ExpiryDateName           = (string)App.PayloadLoader.ReadText64292Len34();

        /// <summary>
        /// Static initializers run in source order, so the name fields above are read before this
        /// dictionary is built from them. Moving it above them would fill it with nulls.
        /// </summary>
        internal static readonly Dictionary<LicenseElementKey, string> ElementNames = new Dictionary<LicenseElementKey, string>() {
            {  LicenseElementKey.Root, RootName },
            {  LicenseElementKey.LicenseKey, LicenseKeyName },
            {  LicenseElementKey.MachineId, MachineIdName },
            {  LicenseElementKey.IsLicensed, IsLicensedName },
            {  LicenseElementKey.IsTrial, IsTrialName },
            {  LicenseElementKey.IsActivated, IsActivatedName },
            {  LicenseElementKey.ExpiryDate, ExpiryDateName },
        };
        #endregion
    }
    public class LicenseRootAttribute : XmlRootAttribute {
        /// <summary>
        /// The root name is resolved through ElementNames when the attribute is constructed, not
        /// when the class is compiled.
        /// </summary>
        public LicenseRootAttribute(LicenseXmlNames.LicenseElementKey item) : base(LicenseXmlNames.ElementNames[item]) {
        }
    }
    public class LicenseElementAttribute : XmlElementAttribute {
        /// <summary>
        /// Gives each marked property its element name from ElementNames by key.
        /// </summary>
        public LicenseElementAttribute(LicenseXmlNames.LicenseElementKey item) : base(LicenseXmlNames.ElementNames[item]) {
        }
    }

}
