using System.Security.Cryptography;
using System;

namespace Vehicle.Diagnostics
{
	public partial class Identifier
	{
		public string Description
		{
			get { return description; }
			private set { description = value; }
		}

		public string Id
		{
			get { return id; }
			private set { id = value; }
		}

		public string Name
		{
			get { return name; }
			private set { name = value; }
		}

		public Source Source
		{
			get { return source; }
			private set { source = value; }
		}

		/// <summary>
		/// An id derived from bytes: their SHA-1 hash in hex.
		/// </summary>
		private static string ComputeId(byte[] bytes)
		{
			using (SHA1 sha = SHA1.Create())
			{
				return BitConverter.ToString(sha.ComputeHash(bytes)).Replace("-", string.Empty);
			}
		}
	}
}
