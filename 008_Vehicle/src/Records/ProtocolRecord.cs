/*
 * Stores one protocol entry as an XML record and reads parts of its command text. Root and element
 * names come from ResourceKeys through the RecordRoot and RecordElement attributes, so Save and
 * Load agree on them. Both parse methods require Enabled to be true. Each splits the trimmed
 * Command on single spaces and checks a prefix on the token it reads.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using App.Strings;
using Vehicle.Diagnostics;

namespace Records
{
	[RecordRoot(ResourceKeys.ResourceKey.Key0)]
	[WelmeBex.Preserve(AllMembers = true)]
	public class ProtocolRecord
	{
		private string name;
		private string title;
		private string code;
		private string command;
		private string label;
		private string path;
		private string source;
		private bool enabled;
		private RecordSignature signature;
		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create the instance in Load.
		/// </summary>
		public ProtocolRecord()
		{
		}
		public ProtocolRecord(string name, string title, string code, string command, string label, string path, string source, bool enabled, RecordSignature signature)
		{
			this.Name = name;
			this.Title = title;
			this.Code = code;
			this.Command = command;
			this.Label = label;
			this.Path = path;
			this.Source = source;
			this.Enabled = enabled;
			this.Signature = signature;
		}
		[RecordElement(ResourceKeys.ResourceKey.Key1)]
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		[RecordElement(ResourceKeys.ResourceKey.Key2)]
		public string Title
		{
			get
			{
				return this.title;
			}
			set
			{
				this.title = value;
			}
		}
		[RecordElement(ResourceKeys.ResourceKey.Key3)]
		public string Code
		{
			get
			{
				return this.code;
			}
			set
			{
				this.code = value;
			}
		}
		[RecordElement(ResourceKeys.ResourceKey.Key4)]
		public string Command
		{
			get
			{
				return this.command;
			}
			set
			{
				this.command = value;
			}
		}
		[RecordElement(ResourceKeys.ResourceKey.Key5)]
		public string Label
		{
			get
			{
				return this.label;
			}
			set
			{
				this.label = value;
			}
		}
		[RecordElement(ResourceKeys.ResourceKey.Key6)]
		public string Path
		{
			get
			{
				return this.path;
			}
			set
			{
				this.path = value;
			}
		}
		[RecordElement(ResourceKeys.ResourceKey.Key7)]
		public string Source
		{
			get
			{
				return this.source;
			}
			set
			{
				this.source = value;
			}
		}
		[RecordElement(ResourceKeys.ResourceKey.Key8)]
		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
			}
		}
		[RecordElement(ResourceKeys.ResourceKey.Key9)]
		public RecordSignature Signature
		{
			get
			{
				return this.signature;
			}
			set
			{
				this.signature = value;
			}
		}
		public string ParseFirstToken()
		{
			if (!this.Enabled)
			{
				throw new InvalidOperationException((string)StringTable.DecodeText45434Len80());
			}
			string[] array = this.Command.Trim().Split(new char[]
			{
				' '
			});
			if (array.Length == 0 || !array[0].StartsWith((string)StringTable.DecodeText44040Len6(), StringComparison.OrdinalIgnoreCase))
			{
				throw new Exception((string)StringTable.DecodeText56842Len100());
			}
			// The first three characters of the token are dropped and the rest is trimmed.
			return array[0].Substring(3).Trim();
		}
		public Version ParseSecondVersion()
		{
			if (!this.Enabled)
			{
				throw new InvalidOperationException((string)StringTable.DecodeText61052Len90());
			}
			// Splitting on single spaces keeps empty tokens, so two words separated by two spaces
			// give an empty second token, which fails the prefix check below.
			string[] array = this.Command.Trim().Split(new char[]
			{
				' '
			});
			if (array.Length < 2 || !array[1].StartsWith(StringTable.DecodeVersionPrefix(), StringComparison.OrdinalIgnoreCase))
			{
				throw new Exception((string)StringTable.DecodeText55694Len110());
			}
			// Only the first character is dropped before Version.Parse, which needs at least major
			// and minor parts: a remainder of "1.2" gives version 1.2, while "1" throws.
			return Version.Parse(array[1].Substring(1).Trim());
		}
		public void Save(Stream stream)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProtocolRecord));
			XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the empty namespace stops XmlSerializer from writing its
			// default xsi and xsd declarations on the root element.
			xmlSerializerNamespaces.Add(string.Empty, string.Empty);
			StreamWriter streamWriter = new StreamWriter(stream, Encoding.UTF8);
			xmlSerializer.Serialize(streamWriter, this, xmlSerializerNamespaces);
			// The writer is flushed but not disposed, so the caller's stream stays open.
			streamWriter.Flush();
		}
		public static ProtocolRecord Load(Stream stream)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProtocolRecord));
			// Malformed XML or an unexpected root element makes Deserialize throw
			// InvalidOperationException.
			return xmlSerializer.Deserialize(stream) as ProtocolRecord;
		}
	}
}
