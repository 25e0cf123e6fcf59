namespace Vehicle.Diagnostics
{
	public partial class Message
	{
		public byte Code
		{
			get { return code; }
			private set { code = value; }
		}

		public bool IsError
		{
			get { return isError; }
			private set { isError = value; }
		}

		public string Text
		{
			get { return text; }
			private set { text = value; }
		}
	}
}
