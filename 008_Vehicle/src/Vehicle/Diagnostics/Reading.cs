namespace Vehicle.Diagnostics
{
	public partial class Reading
	{
		public string Description
		{
			get { return description; }
			private set { description = value; }
		}

		public string Title
		{
			get { return title; }
			private set { title = value; }
		}

		public int Value
		{
			get { return value; }
			private set { this.value = value; }
		}
	}
}
