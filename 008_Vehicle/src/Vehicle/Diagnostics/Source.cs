namespace Vehicle.Diagnostics
{
	public partial class Source
	{
		public string Address
		{
			get { return address; }
			private set { address = value; }
		}

		public bool IsRemote
		{
			get { return isRemote; }
			private set { isRemote = value; }
		}
	}
}
