using System.Collections.Generic;
using System.IO.Ports;
using System.Xml.Serialization;

namespace Vehicle.Diagnostics
{
	public partial class UniqueId
	{
		public string Value
		{
			get { return value; }
			private set { value = value; }
		}
	}
}
