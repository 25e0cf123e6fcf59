/*
 * Maps an id-and-name record to the Channel kind's catalogued storage name.
 */
namespace Protocol
{
    [ProtocolTable(RecordCatalog.RecordKind.Channel)]
    public class ChannelDescriptor
    {
#pragma warning disable CS0414
        private int id;
#pragma warning restore CS0414
        private string name;
    }
}
