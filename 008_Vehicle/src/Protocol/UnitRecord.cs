/*
 * Unit symbol record with an id, stored under the Unit kind.
 */
namespace Protocol
{
    [ProtocolTable(RecordCatalog.RecordKind.Unit)]
    public class UnitRecord
    {
#pragma warning disable CS0414
        private int id;
#pragma warning restore CS0414

        private string symbol;
    }
}
