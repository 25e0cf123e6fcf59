namespace Vehicle.Diagnostics
{
	public partial class Descriptor
	{
		public byte Flags
		{
			get { return flags; }
			private set { flags = value; }
		}

		public int Id
		{
			get { return id; }
			private set { id = value; }
		}

		public bool Supported
		{
			get { return supported; }
			private set { supported = value; }
		}
	}
}
