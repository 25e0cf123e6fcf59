namespace Archive
{
	internal partial class FileRecord
	{
		public byte[] Data
		{
			get { return data; }
			private set { data = value; }
		}

		public ushort Id
		{
			get { return id; }
			private set { id = value; }
		}

		public long Position
		{
			get { return position; }
			private set { position = value; }
		}

		public int Size
		{
			get { return size; }
			private set { size = value; }
		}
	}
}
