namespace Archive
{
	public partial class ArchiveHeader
	{
		public int Major
		{
			get { return major; }
			private set { major = value; }
		}

		public int Minor
		{
			get { return minor; }
			private set { minor = value; }
		}
	}
}
