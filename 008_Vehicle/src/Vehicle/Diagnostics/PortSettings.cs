namespace Vehicle.Diagnostics
{
	public partial class PortSettings
	{
		public bool Enabled
		{
			get { return enabled; }
			private set { enabled = value; }
		}

		public CounterState FirstCounter
		{
			get { return firstCounter; }
			private set { firstCounter = value; }
		}

		public PortSettings.PortFlags Flags
		{
			get { return flags; }
			private set { flags = value; }
		}

		public ushort Rate
		{
			get { return rate; }
			private set { rate = value; }
		}

		public uint ReadDelay
		{
			get { return readDelay; }
			private set { readDelay = value; }
		}

		public uint ReadTimeout
		{
			get { return readTimeout; }
			private set { readTimeout = value; }
		}

		public bool ReadTimeoutEnabled
		{
			get { return readTimeoutEnabled; }
			private set { readTimeoutEnabled = value; }
		}

		public bool RetryEnabled
		{
			get { return retryEnabled; }
			private set { retryEnabled = value; }
		}

		public uint RetryInterval
		{
			get { return retryInterval; }
			private set { retryInterval = value; }
		}

		public CounterState SecondCounter
		{
			get { return secondCounter; }
			private set { secondCounter = value; }
		}

		public Threshold VoltageThreshold
		{
			get { return voltageThreshold; }
			private set { voltageThreshold = value; }
		}

		public uint WriteTimeout
		{
			get { return writeTimeout; }
			private set { writeTimeout = value; }
		}

		public bool WriteTimeoutEnabled
		{
			get { return writeTimeoutEnabled; }
			private set { writeTimeoutEnabled = value; }
		}
	}
}
