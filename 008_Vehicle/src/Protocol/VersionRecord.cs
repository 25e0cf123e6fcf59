/*
 * Version text with notes and an id, on RecordBase, stored under the Version kind.
 */
using Bricks;

namespace Protocol
{
    [ProtocolTable(RecordCatalog.RecordKind.Version)]
    public class VersionRecord : RecordBase
    {
#pragma warning disable CS0414
        private int id;
#pragma warning restore CS0414

        private string version;
        private string notes;
    }
}
