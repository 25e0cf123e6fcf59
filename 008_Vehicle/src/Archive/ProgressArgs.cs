using App.Strings;
using System;
using Vehicle.Diagnostics;

namespace Archive
{
	public partial class ProgressArgs
	{
		public int Total
		{
			get { return total; }
			private set { total = value; }
		}
	}
}
