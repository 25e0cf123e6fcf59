using App.Strings;
using System;
using Vehicle.Diagnostics;

namespace Archive
{
	public partial class HeaderReader
	{
		private byte code;

		private bool hasError;

		private VersionKind version;

		private byte[] payload;

		public HeaderReader(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException(StringTable.DataParameterName());
			}
			// Unwrap may set HasError; the constructor then returns with Code, Version and Payload
			// left at their defaults, so callers must check HasError before reading them.
			data = Unwrap(data);
			if (HasError)
			{
				return;
			}
			// The low six bits carry the header code; the two high bits select how the rest of the
			// buffer is read. Example: 0x46 gives code 6 with bit 0x40 set.
			Code = (byte)(data[0] & 0x3F);
			// Bit 0x40 marks a normal header whose remaining bytes are the payload; it is tested
			// before 0x80, so a byte with both bits set is read as success.
			if ((data[0] & 0x40) == 64)
			{
				HasError = false;
				ReadPayload(data);
				return;
			}
			if ((data[0] & 0x80) == 128)
			{
				HasError = true;
				// The length is checked before data[1] is read, so a short buffer gives an unknown
				// version. A version byte is taken only when data[1] is 1 and a third
				// byte exists.
				if (data.Length < 3 || data[1] != 1)
				{
					Version = VersionKind.Unknown;
				}
				else
				{
					Version = (VersionKind)data[2];
				}
			}
			else
			{
				// With neither high bit set the header counts as an error of unknown version.
				HasError = true;
				Version = VersionKind.Unknown;
			}
		}

		private HeaderReader()
		{
		}
	}
}
namespace Archive
{
	public partial class ArchiveHeader
	{
		private int major;

		private int minor;

		internal ArchiveHeader(HeaderReader reader)
		{
			// Only a header with code 6 can form an ArchiveHeader; any other code throws
			// HeaderFormatException with the code in the message.
			if (reader.Code != HeaderCodes.CodeSix)
			{
				throw new HeaderFormatException(string.Format(StringTable.UnexpectedHeaderCode(), (object)reader.Code));
			}
			// The payload must be exactly two bytes, major then minor; null or any other length
			// throws MissingHeaderException.
			if (reader.Payload == null || reader.Payload.Length != 2)
			{
				throw new MissingHeaderException(StringTable.MissingHeaderData());
			}
			Major = reader.Payload[0];
			Minor = reader.Payload[1];
		}
	}
}
namespace Archive
{
	public static class HeaderCodes
	{
		/// <summary>
		/// These fields are static but not readonly, so assigning to them changes the codes every
		/// comparison uses.
		/// </summary>
		public static byte CodeSix = 6;

		public static byte CodeSeven = 7;

		public static byte CodeEight = 8;

		public static byte CodeTen = 10;

		public static byte CodeEleven = 11;

		public static byte CodeFifteen = 15;
	}
}
namespace Archive
{
	public class ParseException : Exception
	{
		public ParseException(string message)
			: base(message)
		{
		}
	}
	public class HeaderFormatException : Exception
	{
		public HeaderFormatException(string message)
			: base(message)
		{
		}
	}
	public class MissingHeaderException : Exception
	{
		public MissingHeaderException(string message)
			: base(message)
		{
		}
	}
	public partial class VersionException : Exception
	{
		private VersionKind version;

		public VersionException(string message, VersionKind version)
			: base(message)
		{
			Version = version;
		}
	}
	public class ChunkException : Exception
	{
		public ChunkException(string message)
			: base(message)
		{
		}
	}
	public class DataException : Exception
	{
		public DataException(string message)
			: base(message)
		{
		}
	}
	internal partial class SectionReader
	{
		private System.IO.BinaryReader reader;

		private Archive2 owner;

		private int offset;

		private int length;

		private SectionReader previous;

		private SectionReader next;

		public SectionReader(Archive2 owner, int offset, int length, System.IO.BinaryReader reader)
		{
			Owner = owner;
			Offset = offset;
			Length = length;
			this.reader = reader;
		}
	}
	internal partial class FileRecord
	{
		private ushort id;

		private byte[] data;

		private long position;

		private int size;

		internal FileRecord(ushort id, byte[] data, long position, int size)
		{
			Id = id;
			Data = data;
			Position = position;
			Size = size;
		}
	}
	internal class BlockHeader
	{
		/// <summary>
		/// Fixed size in bytes of each block header.
		/// </summary>
		internal const int BlockSize = 12;

		private Archive2 owner;

		private byte kind;

		private byte flags;

		private int offset;

		private int length;

		private BlockHeader()
		{
		}
	}
}
namespace Archive
{
	public class Bundle
	{
		private RunOutcome outcome;

		private LoadStatus status;

		private string message;
	}
}
namespace Archive
{
	public abstract partial class ArchiveReader : IDisposable
	{
		private System.IO.BinaryReader reader;

		private Chunk[] chunks;

		private SectionReader section;

		public ArchiveReader()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed only after Dispose(true) has run.
			GC.SuppressFinalize(this);
		}
	}
	public class ArchiveFileReader : ArchiveReader
	{
	}
}
namespace Archive
{
	public class ArchiveSession : IDisposable
	{
		private static readonly int attemptLimit = 2;
		private static readonly int windowSize = 4;
		private static readonly ushort chunkSize = 1024;
		private ISession session;
		private AdapterConnection.ConnectionOptions options;
		private int state;
		private RequestInfo request;
		private ResponseInfo response;
		private Chunk currentChunk;
		private string name;
		private EventHandler<ProgressArgs> progressChanged;

		public ArchiveSession(AdapterConnection.ConnectionOptions options = null, ISession session = null)
		{
			if (options == null)
			{
				options = new AdapterConnection.ConnectionOptions
				{
					Enabled = true
				};
			}
			this.options = options;
			// When no session is passed, a DefaultChannelHandler is built from the options
			// resolved just above, so a null options argument yields an enabled default.
			if (session == null)
			{
				session = new DefaultChannelHandler(this.options);
			}
			this.session = session;
		}

		public void Dispose()
		{
			if (session != null)
			{
				session.Dispose();
				// Clearing the field makes a second Dispose call do nothing.
				session = null;
			}
		}
	}
	public partial class ProgressArgs : System.ComponentModel.ProgressChangedEventArgs
	{
		private int total;

		public ProgressArgs(int progressPercentage, int total)
			: base(progressPercentage, null)
		{
			Total = total;
		}
	}
}
namespace Archive
{
	public partial class ChunkPacket : Packet
	{
		internal ChunkPacket(ushort index, byte[] data)
			: base(49, BuildPayload(index, data))
		{
		}
	}
	public partial class SizePacket : Packet
	{
		internal SizePacket(int size)
			: base(48, BuildPayload(size))
		{
		}
	}
}
