namespace Vehicle.Diagnostics
{
	public abstract partial class DataItem
	{
		public ValueFormat Formatting
		{
			get { return formatting; }
			private set { formatting = value; }
		}

		public ImpactLevel Impact
		{
			get { return impact; }
			private set { impact = value; }
		}

		public string Name
		{
			get { return name; }
			private set { name = value; }
		}

		public int Number
		{
			get { return number; }
			private set { number = value; }
		}

		public ParameterSet Parameters
		{
			get { return parameters; }
			private set { parameters = value; }
		}

		internal DiagnosticProtocol Protocol
		{
			get { return protocol; }
			private set { protocol = value; }
		}

		public bool Supported
		{
			get { return supported; }
			private set { supported = value; }
		}

		/// <summary>
		/// The standard OBD-II items the program reads by their mode 01 PID numbers.
		/// </summary>
		public static class Standard
		{
			public static readonly DataItem DistanceWithMilOn = new StandardParameter("Distance traveled with MIL on", 0x21, 2, true, new LinearScaling(1), ImpactLevel.Low, MeasurementUnit.Distance, new ValueFormat(new ValueRange(0d, 65535d), MeasurementUnit.Distance), new UniqueId("0121"));

			public static readonly DataItem WarmUpsSinceCleared = new StandardParameter("Warm-ups since codes cleared", 0x30, 1, true, new LinearScaling(1), ImpactLevel.Low, MeasurementUnit.Quantity, new ValueFormat(new ValueRange(0d, 255d), MeasurementUnit.Quantity), new UniqueId("0130"));

			public static readonly DataItem DistanceSinceCleared = new StandardParameter("Distance traveled since codes cleared", 0x31, 2, true, new LinearScaling(1), ImpactLevel.Low, MeasurementUnit.Distance, new ValueFormat(new ValueRange(0d, 65535d), MeasurementUnit.Distance), new UniqueId("0131"));

			public static readonly DataItem TimeWithMilOn = new StandardParameter("Time run with MIL on", 0x4D, 2, true, new LinearScaling(1), ImpactLevel.Low, MeasurementUnit.Minutes, new ValueFormat(new ValueRange(0d, 65535d), MeasurementUnit.Minutes), new UniqueId("014D"));

			public static readonly DataItem TimeSinceCleared = new StandardParameter("Time since trouble codes cleared", 0x4E, 2, true, new LinearScaling(1), ImpactLevel.Low, MeasurementUnit.Minutes, new ValueFormat(new ValueRange(0d, 65535d), MeasurementUnit.Minutes), new UniqueId("014E"));
		}
	}
}
