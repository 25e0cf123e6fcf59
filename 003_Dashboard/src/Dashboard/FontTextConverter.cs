using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Dashboard
{
  public static class FontTextConverter
  {
    /// <summary>
    /// Round-trips the source's settings through an in-memory XML document so the target reads
    /// exactly what the source writes. Both sides use the invariant culture, so numbers do not
    /// depend on the user's locale.
    /// </summary>
    public static void CopyViaXml(IDataView source, IDataView target)
    {
      using (var memoryStream = new MemoryStream())
      {
        var cultureInfo = CultureInfo.InvariantCulture;
        var xmlWriter1 = (XmlWriter) new XmlTextWriter((Stream) memoryStream, System.Text.Encoding.UTF8);
        xmlWriter1.WriteStartDocument();
        // The root element name must match the one looked up when reading below, or the indexer
        // returns null.
        xmlWriter1.WriteStartElement(global::App.PayloadLoader.RootElementName());
        source.WriteXml(xmlWriter1, cultureInfo);
        xmlWriter1.WriteEndElement();
        xmlWriter1.Flush();
        // Rewind before loading, because the writer left the stream position at the end.
        memoryStream.Seek(0L, SeekOrigin.Begin);
        var xmlDocument = new XmlDocument();
        xmlDocument.Load((Stream) memoryStream);
        target.ReadXml(xmlDocument[global::App.PayloadLoader.RootElementName()], cultureInfo);
      }
    }

    public static string FontToString(Font font, CultureInfo cultureInfo)
    {
      // Uses the standard Font type converter. The culture controls list separators and decimal
      // marks, so text is only read back reliably with the same culture.
      return TypeDescriptor.GetConverter(typeof (Font)).ConvertToString((ITypeDescriptorContext) null, cultureInfo, (object) font);
    }

    /// <summary>
    /// Inverse of FontToString. Passing the same culture that wrote the text is required for a
    /// matching parse.
    /// </summary>
    public static Font FontFromString(string value, CultureInfo cultureInfo)
    {
      return (Font) TypeDescriptor.GetConverter(typeof (Font)).ConvertFromString((ITypeDescriptorContext) null, cultureInfo, value);
    }
  }
}
