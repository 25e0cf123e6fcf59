using System.IO;
using Archive;
using Protocol;
using Records;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// Part 008's stored data: archive headers and packets, and protocol records.
    /// </summary>
    public class ArchiveTests
    {
        [Fact]
        public void HeadersUnwrapToCodeAndPayloadOrToAnError()
        {
            var header = new HeaderReader(new byte[] { 3, 0x46, 1, 2 });
            Assert.False(header.HasError);
            Assert.Equal(6, header.Code);
            var archive = new ArchiveHeader(header);
            Assert.Equal(1, archive.Major);
            Assert.Equal(2, archive.Minor);

            var error = new HeaderReader(new byte[] { 3, 0x80, 1, 2 });
            Assert.True(error.HasError);
            Assert.Equal(VersionKind.Version2, error.Version);
            // An error header with no byte after it is an error of unknown version.
            Assert.Equal(VersionKind.Unknown, new HeaderReader(new byte[] { 1, 0x80 }).Version);

            Assert.True(new HeaderReader(new byte[] { 9, 0x46 }).HasError);
            Assert.Throws<HeaderFormatException>(() => new ArchiveHeader(new HeaderReader(new byte[] { 2, 0x47, 1 })));

            Assert.Equal(new byte[] { 49, 0x01, 0x02, 0xAA }, new ChunkPacket(0x0102, new byte[] { 0xAA }).ToBytes());
        }

        [Fact]
        public void ProtocolRecordRoundTripsThroughXml()
        {
            var record = new ProtocolRecord("name", "title", "OBD 1.2", "ELM327 v2.1", "label", "path", "source", true, null);
            var stream = new MemoryStream();
            record.Save(stream);
            stream.Position = 0;

            ProtocolRecord loaded = ProtocolRecord.Load(stream);
            Assert.Equal("ELM327 v2.1", loaded.Command);
            Assert.Equal("title", loaded.Title);
            Assert.True(loaded.Enabled);
        }
    }
}
