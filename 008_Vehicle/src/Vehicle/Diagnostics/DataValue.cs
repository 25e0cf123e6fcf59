using System;
using System.IO.Ports;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using App.Strings;

namespace Vehicle.Diagnostics
{
	public abstract partial class DataValue
	{
		public double Value
		{
			get { return value; }
			private set { value = value; }
		}
	}
}
