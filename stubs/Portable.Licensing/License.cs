// Stand-in for the Portable.Licensing library, which is not served here. It holds only the
// members the program calls; it makes no licence and lets no check pass.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Portable.Licensing
{
    /// <summary>
    /// A signed licence document:
    /// <code>
    /// &lt;License&gt;
    ///   &lt;Id&gt;..&lt;/Id&gt; &lt;Type&gt;Trial|Standard&lt;/Type&gt; &lt;Expiration&gt;..&lt;/Expiration&gt;
    ///   &lt;Customer&gt;&lt;Name/&gt;&lt;Company/&gt;&lt;Email/&gt;&lt;/Customer&gt;
    ///   &lt;ProductFeatures&gt;&lt;Feature name=".."&gt;..&lt;/Feature&gt;&lt;/ProductFeatures&gt;
    ///   &lt;LicenseAttributes&gt;&lt;Attribute name=".."&gt;..&lt;/Attribute&gt;&lt;/LicenseAttributes&gt;
    ///   &lt;Signature&gt;..&lt;/Signature&gt;
    /// &lt;/License&gt;
    /// </code>
    /// The signature is an RSA PKCS#1 SHA-256 signature, in base 64, over the UTF-8 bytes of the
    /// document without its Signature element, written without formatting.
    /// </summary>
    public class License
    {
        private readonly XElement document;

        private License(XElement document)
        {
            this.document = document;
        }

        public string Id => Text("Id");

        public LicenseType Type => (LicenseType)Enum.Parse(typeof(LicenseType), Text("Type"));

        public DateTime Expiration => DateTime.Parse(Text("Expiration"), CultureInfo.InvariantCulture,
            DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);

        public Customer Customer
        {
            get
            {
                XElement customer = document.Element("Customer") ?? new XElement("Customer");
                return new Customer
                {
                    Name = (string)customer.Element("Name"),
                    Company = (string)customer.Element("Company"),
                    Email = (string)customer.Element("Email")
                };
            }
        }

        /// <summary>
        /// The features by name, in document order.
        /// </summary>
        public IDictionary<string, string> ProductFeatures => Pairs("ProductFeatures", "Feature");

        /// <summary>
        /// The further attributes by name.
        /// </summary>
        public IDictionary<string, string> AdditionalAttributes => Pairs("LicenseAttributes", "Attribute");

        /// <summary>
        /// Reads a licence document; malformed XML or another root element throws.
        /// </summary>
        public static License Load(Stream stream)
        {
            XElement root = XElement.Load(stream);
            if (root.Name != "License")
                throw new FormatException("The document is not a licence.");
            return new License(root);
        }

        /// <summary>
        /// True only when the document carries a signature that the given RSA public key (its XML
        /// form) verifies. A missing signature, a key that can't be read or any change to the
        /// signed content gives false.
        /// </summary>
        public bool VerifySignature(string publicKey)
        {
            XElement signature = document.Element("Signature");
            if (signature == null)
                return false;
            try
            {
                byte[] signatureBytes = Convert.FromBase64String(signature.Value);
                XElement signed = new XElement(document);
                signed.Element("Signature").Remove();
                byte[] content = Encoding.UTF8.GetBytes(signed.ToString(SaveOptions.DisableFormatting));
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.PersistKeyInCsp = false;
                    rsa.FromXmlString(publicKey);
                    return rsa.VerifyData(content, CryptoConfig.MapNameToOID("SHA256"), signatureBytes);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string Text(string name)
        {
            XElement element = document.Element(name);
            if (element == null)
                throw new FormatException("The licence has no " + name + ".");
            return element.Value;
        }

        private IDictionary<string, string> Pairs(string group, string item)
        {
            XElement parent = document.Element(group);
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            if (parent != null)
            {
                foreach (XElement element in parent.Elements(item))
                    pairs[(string)element.Attribute("name")] = element.Value;
            }
            return pairs;
        }
    }
}
