namespace Archive
{
	internal partial class SectionReader
	{
		public int Length
		{
			get { return length; }
			private set { length = value; }
		}

		public int Offset
		{
			get { return offset; }
			private set { offset = value; }
		}

		public Archive2 Owner
		{
			get { return owner; }
			private set { owner = value; }
		}
	}
}
