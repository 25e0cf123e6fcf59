using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using App.Strings;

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
