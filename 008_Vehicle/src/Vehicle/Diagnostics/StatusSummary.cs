namespace Vehicle.Diagnostics
{
	public partial class StatusSummary
	{
		public int CurrentCount
		{
			get { return currentCount; }
			private set { currentCount = value; }
		}

		public int HistoricalCount
		{
			get { return historicalCount; }
			private set { historicalCount = value; }
		}

		public int PendingCount
		{
			get { return pendingCount; }
			private set { pendingCount = value; }
		}

		public int PermanentCount
		{
			get { return permanentCount; }
			private set { permanentCount = value; }
		}

		public int StoredCount
		{
			get { return storedCount; }
			private set { storedCount = value; }
		}
	}
}
