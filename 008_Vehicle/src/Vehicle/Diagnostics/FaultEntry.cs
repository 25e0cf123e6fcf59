namespace Vehicle.Diagnostics
{
	public partial class FaultEntry
	{
		public string Category
		{
			get { return category; }
			private set { category = value; }
		}

		public string Code
		{
			get { return code; }
			private set { code = value; }
		}

		public string Description
		{
			get { return description; }
			private set { description = value; }
		}

		public ByteBuffer RawData
		{
			get { return rawData; }
			private set { rawData = value; }
		}

		public TroubleCodeStatus Status
		{
			get { return status; }
			private set { status = value; }
		}

		public string Suffix
		{
			get { return suffix; }
			private set { suffix = value; }
		}

		public TroubleCodeType Type
		{
			get { return type; }
			private set { type = value; }
		}

		public ByteBuffer Payload
		{
			get { return rawData; }
			private set { rawData = value; }
		}

		public TroubleCodeStatus State
		{
			get { return status; }
			private set { status = value; }
		}

		/// <summary>
		/// The code as a number, its bytes read high byte first.
		/// </summary>
		public int Number
		{
			get
			{
				int number = 0;
				foreach (byte b in codeBytes)
					number = (number << 8) | b;
				return number;
			}
		}

		/// <summary>
		/// The bytes the code is addressed by.
		/// </summary>
		internal byte[] GetAddressBytes()
		{
			return (byte[])codeBytes.Clone();
		}
	}
}
