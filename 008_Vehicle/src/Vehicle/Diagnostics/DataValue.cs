namespace Vehicle.Diagnostics
{
	public abstract partial class DataValue
	{
		public double Value
		{
			get { return value; }
			private set { this.value = value; }
		}
	}
}
