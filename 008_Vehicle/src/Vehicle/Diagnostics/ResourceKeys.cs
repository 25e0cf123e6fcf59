/*
 * Maps each ResourceKey to an element name decoded at type initialization. Two attributes pass
 * that name on to XmlRootAttribute and XmlElementAttribute. Record classes such as ProtocolRecord
 * use those attributes, so their XML names are set here. Snapshot and Measurement are plain
 * holders that are created empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using App.Strings;

namespace Vehicle.Diagnostics
{
	public static class ResourceKeys
	{
		/// <summary>
		/// These fields must stay above keyNames, because static initializers run in text order and
		/// moving them below would fill the dictionary with nulls.
		/// </summary>
		internal static readonly string key0Name = (string)StringTable.DecodeText38880Len34();
		internal static readonly string key1Name = (string)StringTable.DecodeText38468Len20();
		internal static readonly string key2Name = (string)StringTable.DecodeText38140Len18();
		internal static readonly string key3Name = (string)StringTable.DecodeText37906Len12();
		internal static readonly string key4Name = (string)StringTable.DecodeText110174Len20();
		internal static readonly string key5Name = (string)StringTable.DecodeText37508Len20();
		internal static readonly string key6Name = StringTable.DecodeKeyName6();
		internal static readonly string key7Name = (string)StringTable.DecodeText36700Len26();
		internal static readonly string key8Name = (string)StringTable.DecodeText68482Len22();
		internal static readonly string key9Name = (string)StringTable.DecodeText36010Len28();
		/// <summary>
		/// Holds one entry for each of the ten ResourceKey values; a cast value outside them makes
		/// the attribute constructors throw KeyNotFoundException.
		/// </summary>
		internal static readonly Dictionary<ResourceKeys.ResourceKey, string> keyNames = new Dictionary<ResourceKeys.ResourceKey, string>
		{
			{
				ResourceKeys.ResourceKey.Key0,
				ResourceKeys.key0Name
			},
			{
				ResourceKeys.ResourceKey.Key1,
				ResourceKeys.key1Name
			},
			{
				ResourceKeys.ResourceKey.Key2,
				ResourceKeys.key2Name
			},
			{
				ResourceKeys.ResourceKey.Key3,
				ResourceKeys.key3Name
			},
			{
				ResourceKeys.ResourceKey.Key4,
				ResourceKeys.key4Name
			},
			{
				ResourceKeys.ResourceKey.Key5,
				ResourceKeys.key5Name
			},
			{
				ResourceKeys.ResourceKey.Key6,
				ResourceKeys.key6Name
			},
			{
				ResourceKeys.ResourceKey.Key7,
				ResourceKeys.key7Name
			},
			{
				ResourceKeys.ResourceKey.Key8,
				ResourceKeys.key8Name
			},
			{
				ResourceKeys.ResourceKey.Key9,
				ResourceKeys.key9Name
			}
		};
		public enum ResourceKey
		{
			Key0,
			Key1,
			Key2,
			Key3,
			Key4,
			Key5,
			Key6,
			Key7,
			Key8,
			Key9
		}
	}

	public class RecordRootAttribute : XmlRootAttribute
	{
		/// <summary>
		/// The lookup runs whenever the attribute is instantiated through reflection, for example
		/// when an XmlSerializer is built for a record type.
		/// </summary>
		public RecordRootAttribute(ResourceKeys.ResourceKey key) : base(ResourceKeys.keyNames[key])
		{
		}
	}

	public class RecordElementAttribute : XmlElementAttribute
	{
		public RecordElementAttribute(ResourceKeys.ResourceKey key) : base(ResourceKeys.keyNames[key])
		{
		}
	}

	public class Snapshot
	{
		private string name;
		private ByteBuffer data;
		private uint start;
		private uint end;
		private uint interval;
		private uint count;
		private uint minimum;
		private uint maximum;
		private uint total;
		private uint errors;
		public Snapshot()
		{
		}
	}

	public class Measurement
	{
		private string name;
		private int index;
		private uint value;
		public Measurement()
		{
		}
	}
}
