using App;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Licensing
{
    /// <summary>
    /// Writes the requests sent to the licensing services as XML and signs their bytes with an
    /// HMAC, which the service checks from the header named XmlRootName.
    /// </summary>
    internal static class XmlSigner
    {
        internal static readonly string XmlRootName = (string)PayloadLoader.SignatureHeaderName();

        /// <summary>
        /// Writes the object as UTF-8 XML without the default namespace declarations and leaves
        /// the stream open at the end of what was written.
        /// </summary>
        internal static void SerializeToStream(Stream stream, object value)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value, namespaces);
            }
        }

        /// <summary>
        /// The HMAC-SHA256 of the whole stream, from its start, in base 64.
        /// </summary>
        internal static string ComputeHmacBase64(Stream stream)
        {
            stream.Seek(0L, SeekOrigin.Begin);
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes((string)PayloadLoader.RequestSigningKeyText())))
            {
                return Convert.ToBase64String(hmac.ComputeHash(stream));
            }
        }
    }
}
