using System;

namespace Archive
{
	public partial class HeaderReader
	{
		public byte Code
		{
			get { return code; }
			private set { code = value; }
		}

		public bool HasError
		{
			get { return hasError; }
			private set { hasError = value; }
		}

		public byte[] Payload
		{
			get { return payload; }
			private set { payload = value; }
		}

		public VersionKind Version
		{
			get { return version; }
			private set { version = value; }
		}

		/// <summary>
		/// A header comes wrapped as a length byte and then that many bytes. Anything shorter, or a
		/// length of zero, is an error.
		/// </summary>
		private byte[] Unwrap(byte[] data)
		{
			if (data.Length < 2 || data[0] == 0 || data[0] > data.Length - 1)
			{
				HasError = true;
				Version = VersionKind.Unknown;
				return data;
			}
			byte[] body = new byte[data[0]];
			Array.Copy(data, 1, body, 0, body.Length);
			return body;
		}

		/// <summary>
		/// The payload is every byte after the header byte.
		/// </summary>
		private void ReadPayload(byte[] data)
		{
			Payload = new byte[data.Length - 1];
			Array.Copy(data, 1, Payload, 0, Payload.Length);
		}
	}
}
