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
