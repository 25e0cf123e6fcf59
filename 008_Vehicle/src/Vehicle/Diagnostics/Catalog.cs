using System.Collections.Generic;

namespace Vehicle.Diagnostics
{
	public partial class Catalog
	{
		public List<Descriptor> Descriptors
		{
			get { return descriptors; }
			private set { descriptors = value; }
		}
	}
}
