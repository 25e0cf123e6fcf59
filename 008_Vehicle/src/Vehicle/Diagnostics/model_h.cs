/*
 * Identifies an item by name, id and source, with equality that matches on either the id or the
 * source address. Source pairs an address with a remote flag.
 */
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using WelmeBex.Resources.General;

namespace Vehicle.Diagnostics
{
	public partial class Identifier
	{
		private string name;
		private string id;
		private string description;
		private Source source;
		private bool selected;
		public Identifier(string name, string id, string description, Source source)
		{
			this.Name = name;
			this.Id = id;
			// The id is computed from the name's ASCII bytes only when no id is given and a name
			// exists. Encoding.ASCII turns each non-ASCII character into '?', so names that differ
			// only in those characters give the same bytes.
			if (string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(name))
			{
				this.Id = ComputeId(Encoding.ASCII.GetBytes(name));
			}
			this.Description = description;
			this.Source = source;
		}
		public override bool Equals(object obj)
		{
			Identifier other = obj as Identifier;
			if (other == null)
			{
				return false;
			}
			if (this == other)
			{
				return true;
			}
			if (!string.IsNullOrEmpty(this.Id) && this.Id == other.Id)
			{
				return true;
			}
			// A shared non-empty address makes two identifiers equal even when their ids differ.
			if (this.Source != null && other.Source != null && !string.IsNullOrEmpty(this.Source.Address) && this.Source.Address == other.Source.Address)
			{
				return true;
			}
			return false;
		}
		public override int GetHashCode()
		{
			// Identifiers with an id or an address share one hash, since equality may match on
			// either. Otherwise it falls back to reference identity.
			if (!string.IsNullOrEmpty(this.Id))
			{
				return 0;
			}
			if (this.Source != null && !string.IsNullOrEmpty(this.Source.Address))
			{
				return 0;
			}
			return base.GetHashCode();
		}
	}

	public partial class Source
	{
		private string address;
		private bool isRemote;
		public Source(string address, bool isRemote)
		{
			this.Address = address;
			this.IsRemote = isRemote;
		}
	}
}
