// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Protocol
{
    /// <summary>
    /// Stores key, value, group and description text per device, under the storage name the catalog
    /// returns for the Record kind.
    /// </summary>
    [ProtocolTable(RecordCatalog.RecordKind.Record)]
    public class ConfigRecord
    {
#pragma warning disable CS0414
        private int id;
        private int deviceId;
#pragma warning restore CS0414

        private string key;
        private string value;
        private string group;
        private string description;
    }
}
