namespace Archive
{
	public partial class VersionException
	{
		public VersionKind Version
		{
			get { return version; }
			private set { version = value; }
		}
	}
}
