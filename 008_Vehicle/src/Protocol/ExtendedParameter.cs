/*
 * Declares an id, name and value record on RecordBase, stored under the ExtendedParameter kind's
 * catalogued name.
 */
using Bricks;

namespace Protocol
{
    [ProtocolTable(RecordCatalog.RecordKind.ExtendedParameter)]
    public class ExtendedParameter : RecordBase
    {
#pragma warning disable CS0414
        private int id;
        private string name;
        private string value;
#pragma warning restore CS0414
    }
}
