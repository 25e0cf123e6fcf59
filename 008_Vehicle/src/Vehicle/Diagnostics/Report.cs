namespace Vehicle.Diagnostics
{
	public partial class Report
	{
		public ReadingList Readings
		{
			get { return readings; }
			private set { readings = value; }
		}

		public RecordSet RecordSet
		{
			get { return recordSet; }
			private set { recordSet = value; }
		}
	}
}
