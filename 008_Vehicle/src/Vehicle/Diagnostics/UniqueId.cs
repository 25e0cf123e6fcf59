namespace Vehicle.Diagnostics
{
	public partial class UniqueId
	{
		public string Value
		{
			get { return value; }
			private set { this.value = value; }
		}
	}
}
