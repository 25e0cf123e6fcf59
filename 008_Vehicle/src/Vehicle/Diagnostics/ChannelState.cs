namespace Vehicle.Diagnostics
{
	public partial class ChannelState
	{
		public bool HeadersOn
		{
			get { return headersOn; }
			private set { headersOn = value; }
		}

		public IntervalOption Interval
		{
			get { return interval; }
			private set { interval = value; }
		}

		public bool SpacesOn
		{
			get { return spacesOn; }
			private set { spacesOn = value; }
		}

		/// <summary>
		/// Sets the address and whether it is locked.
		/// </summary>
		public void SetAddress(byte address, bool locked)
		{
			this.address = address;
			addressLocked = locked;
		}
	}
}
