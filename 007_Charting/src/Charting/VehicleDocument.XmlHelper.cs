/*
 * One-line wrappers over System.Xml, CultureInfo, Stream, enumerator and vehicle-serializer calls,
 * grouped by the order an XML round trip uses them. Each wrapper takes its target as object, casts
 * it to the expected type and forwards exactly one call. A target of the wrong type throws
 * InvalidCastException, and a null target throws NullReferenceException when the member is used.
 * Writing configures an XmlTextWriter, opens nested elements and attributes, hands the writer and
 * culture to the vehicle serializers, then closes elements, flushes and disposes. Reading loads an
 * XmlDocument from a stream, looks up child elements and attributes by name, rebuilds the culture
 * and calls the serializers' static Read factories. Several wrappers forward to the same call
 * under different names, so start and end elements pair by nesting, not by wrapper name.
 */
using System;

using System.Collections;

using System.Globalization;

using System.IO;

using System.Text;

using System.Xml;

namespace Charting
{
	public partial class VehicleDocument
	{
		/// <summary>
		/// Holds no fields, so each wrapper's effect lies wholly in the objects passed to it.
		/// </summary>
		internal class XmlHelper
		{
			/// <summary>
			/// Unlike DisposeObject, this cast requires an actual Stream, not just any IDisposable.
			/// </summary>
			internal static void CloseStream(object e)
			{
				((Stream)e).Close();
			}

			internal static void DisposeObject(object e)
			{
				((IDisposable)e).Dispose();
			}

			/// <summary>
			/// Encoding.UTF8 is a shared instance whose GetPreamble returns the UTF-8 byte-order
			/// mark.
			/// </summary>
			internal static Encoding GetUtf8Encoding()
			{
				return Encoding.UTF8;
			}

			internal static void SetWriterFormatting(object e, Formatting a)
			{
				((XmlTextWriter)e).Formatting = a;
			}

			/// <summary>
			/// Indentation takes effect only when Formatting is Formatting.Indented, and a negative
			/// value throws ArgumentException.
			/// </summary>
			internal static void SetWriterIndentation(object e, int a)
			{
				((XmlTextWriter)e).Indentation = a;
			}

			internal static void SetWriterNamespaces(object e, bool a)
			{
				((XmlTextWriter)e).Namespaces = a;
			}

			/// <summary>
			/// The XML declaration must precede the first element; XmlTextWriter throws
			/// InvalidOperationException if anything has already been written.
			/// </summary>
			internal static void WriteStartDocument3(object e)
			{
				((XmlWriter)e).WriteStartDocument();
			}

			internal static CultureInfo GetInvariantCulture()
			{
				return CultureInfo.InvariantCulture;
			}

			internal static void WriteStartElement9(object e, string a)
			{
				((XmlWriter)e).WriteStartElement(a);
			}

			/// <summary>
			/// The culture name is written as text, and GetCultureByName can turn it back into a
			/// CultureInfo when reading.
			/// </summary>
			internal static string GetCultureName(object e)
			{
				return ((CultureInfo)e).Name;
			}

			/// <summary>
			/// An attribute must follow a WriteStartElement before any element content; otherwise
			/// the writer throws InvalidOperationException.
			/// </summary>
			internal static void WriteAttributeString2(object e, string a, string b)
			{
				((XmlWriter)e).WriteAttributeString(a, b);
			}

			internal static void WriteNamedAttribute(object e, string a, string b)
			{
				((XmlWriter)e).WriteAttributeString(a, b);
			}

			internal static Units.VehicleId GetVehicleIdentifier(object e)
			{
				return ((Labels.VehicleDocumentBase)e).VehicleIdentifier;
			}

			internal static void WriteStartElementNamed(object e, string a)
			{
				((XmlWriter)e).WriteStartElement(a);
			}

			internal static Units.VehicleId GetVehicleIdentifierValue(object e)
			{
				return ((Labels.VehicleDocumentBase)e).VehicleIdentifier;
			}

			internal static void WriteEndElement9(object e)
			{
				((XmlWriter)e).WriteEndElement();
			}

			internal static void WriteStartElementTagged(object e, string a)
			{
				((XmlWriter)e).WriteStartElement(a);
			}

			internal static Labels.VehicleSerializer GetSerializer(object e)
			{
				return ((Labels.VehicleDocumentBase)e).GetSerializer();
			}

			/// <summary>
			/// The same writer and culture pass straight through, so anything the serializer writes
			/// lands at the writer's current position.
			/// </summary>
			internal static void WriteVehicle(object e, XmlWriter a, CultureInfo b)
			{
				((Labels.VehicleSerializer)e).Write(a, b);
			}

			internal static void WriteEndElementTagged(object e)
			{
				((XmlWriter)e).WriteEndElement();
			}

			internal static void WriteStartElementScoped(object e, string a)
			{
				((XmlWriter)e).WriteStartElement(a);
			}

			internal static int GetVehicleCount(object e)
			{
				return ((Labels.VehicleCollection)e).GetCount();
			}

			internal static void WriteStartElementOpen(object e, string a)
			{
				((XmlWriter)e).WriteStartElement(a);
			}

			internal static void WriteStartElementOpenAlt(object e, string a)
			{
				((XmlWriter)e).WriteStartElement(a);
			}

			internal static void WriteVehicleList(object e, XmlWriter a, CultureInfo b)
			{
				((Labels.VehicleListSerializer)e).Write(a, b);
			}

			internal static void WriteEndElementOpen(object e)
			{
				((XmlWriter)e).WriteEndElement();
			}

			internal static void WriteStartElementItem(object e, string a)
			{
				((XmlWriter)e).WriteStartElement(a);
			}

			internal static void WriteEndElementItem(object e)
			{
				((XmlWriter)e).WriteEndElement();
			}

			internal static void WriteEndElementGroup(object e)
			{
				((XmlWriter)e).WriteEndElement();
			}

			/// <summary>
			/// Returns false once the enumerator has passed the last item, and GetCurrentItem is
			/// valid only after a true result.
			/// </summary>
			internal static bool MoveNextEnumerator(object e)
			{
				return ((IEnumerator)e).MoveNext();
			}

			internal static void DisposeItem(object e)
			{
				((IDisposable)e).Dispose();
			}

			internal static void WriteEndElementRecord(object e)
			{
				((XmlWriter)e).WriteEndElement();
			}

			internal static void WriteEndElementEntry(object e)
			{
				((XmlWriter)e).WriteEndElement();
			}

			/// <summary>
			/// Pushes buffered output to the underlying stream without closing the writer or the
			/// stream.
			/// </summary>
			internal static void FlushWriter(object e)
			{
				((XmlWriter)e).Flush();
			}

			internal static void DisposeWrapper(object e)
			{
				((IDisposable)e).Dispose();
			}

			/// <summary>
			/// Reads from the stream's current position and throws XmlException if the content is
			/// not well-formed.
			/// </summary>
			internal static void LoadDocument(object e, Stream a)
			{
				((XmlDocument)e).Load(a);
			}

			internal static XmlNodeList GetChildNodes(object e)
			{
				return ((XmlNode)e).ChildNodes;
			}

			internal static XmlNode FindNodeByName(string e, XmlNodeList a)
			{
				return Support.XmlNodeLocator.FindNode(e, a);
			}

			internal static XmlAttributeCollection GetAttributes(object e)
			{
				return ((XmlNode)e).Attributes;
			}

			/// <summary>
			/// The indexer returns null when no attribute has that name, and GetAttributes returns
			/// null for non-element nodes, so both nulls can reach GetNodeValue.
			/// </summary>
			internal static XmlAttribute GetAttributeByName(object e, string a)
			{
				return ((XmlAttributeCollection)e)[a];
			}

			internal static string GetNodeValue(object e)
			{
				return ((XmlNode)e).Value;
			}

			/// <summary>
			/// Returns a cached read-only culture and throws CultureNotFoundException for an
			/// unknown name.
			/// </summary>
			internal static CultureInfo GetCultureByName(string e)
			{
				return CultureInfo.GetCultureInfo(e);
			}

			internal static XmlElement GetElementByName(object e, string a)
			{
				// The string indexer returns the first child element whose Name matches, or null
				// if none does; the other GetElementByName variants behave the same way.
				return ((XmlNode)e)[a];
			}

			internal static Labels.VehicleSerializer ReadVehicle(XmlNode e, CultureInfo a)
			{
				return Labels.VehicleSerializer.Read(e, a);
			}

			internal static XmlElement GetElementByNameAlpha(object e, string a)
			{
				return ((XmlNode)e)[a];
			}

			internal static XmlElement GetElementByNameBeta(object e, string a)
			{
				return ((XmlNode)e)[a];
			}

			internal static string GetInnerText(object e)
			{
				// Concatenates the text of all descendant nodes, whereas GetNodeValue returns null
				// for an element node.
				return ((XmlNode)e).InnerText;
			}

			internal static void SetVehicleIdentifier(object e, Units.VehicleId a)
			{
				((Labels.VehicleDocumentBase)e).VehicleIdentifier = a;
			}

			internal static XmlElement GetElementByNameGamma(object e, string a)
			{
				return ((XmlNode)e)[a];
			}

			internal static XmlElement GetElementByNameDelta(object e, string a)
			{
				return ((XmlNode)e)[a];
			}

			internal static void SetVehicleIdentifierValue(object e, Units.VehicleId a)
			{
				((Labels.VehicleDocumentBase)e).VehicleIdentifier = a;
			}

			internal static XmlElement GetElementByNameEpsilon(object e, string a)
			{
				return ((XmlNode)e)[a];
			}

			internal static XmlNodeList GetChildNodesList(object e)
			{
				return ((XmlNode)e).ChildNodes;
			}

			internal static IEnumerator GetNodeEnumerator(object e)
			{
				return ((XmlNodeList)e).GetEnumerator();
			}

			/// <summary>
			/// Current is typed object on a non-generic enumerator, so callers cast it, for example
			/// to XmlNode, before passing it to the element lookups.
			/// </summary>
			internal static object GetCurrentItem(object e)
			{
				return ((IEnumerator)e).Current;
			}

			internal static XmlElement GetElementByNameZeta(object e, string a)
			{
				return ((XmlNode)e)[a];
			}

			internal static Labels.VehicleListSerializer ReadVehicleList(XmlNode e, CultureInfo a)
			{
				return Labels.VehicleListSerializer.Read(e, a);
			}

			internal static XmlElement GetElementByNameEta(object e, string a)
			{
				return ((XmlNode)e)[a];
			}

			internal static Labels.BindingRange GetItemCount(object e)
			{
				return ((Labels.VehicleCollection)e).GetRange();
			}

			internal static Labels.BindingRange GetItemCountList(object e)
			{
				return ((Labels.VehicleListSerializer)e).GetRange();
			}

			/// <summary>
			/// Despite the name, this calls Apply on e with a, and what changes is decided by
			/// BindingRange.Apply.
			/// </summary>
			internal static void SetItemCount(object e, Labels.BindingRange a)
			{
				((Labels.BindingRange)e).Apply(a);
			}

			internal static Labels.VehicleSerializer GetSerializerFor(object e)
			{
				return ((Labels.VehicleDocumentBase)e).GetSerializer();
			}

			internal static Vehicle.Diagnostics.DataItem GetItem(object e)
			{
				return ((Labels.VehicleListSerializer)e).Item;
			}

			internal static Labels.VehicleListSerializer ReadItem(object e, Vehicle.Diagnostics.DataItem a)
			{
				return ((Labels.VehicleSerializer)e).CreateList(a);
			}

			internal static bool MoveNextItem(object e)
			{
				return ((IEnumerator)e).MoveNext();
			}

			internal static void DisposeHandle(object e)
			{
				((IDisposable)e).Dispose();
			}
		}
	}
}
