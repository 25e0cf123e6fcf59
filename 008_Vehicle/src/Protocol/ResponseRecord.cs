// ReSharper disable StringLiteralTypo

namespace Protocol
{
    /// <summary>
    /// Holds a command id, request and response text, a position, mask and length, a label and an
    /// active flag, stored under the storage name the catalog gives the Response kind.
    /// </summary>
    [ProtocolTable(RecordCatalog.RecordKind.Response)]
    public class ResponseRecord
    {
#pragma warning disable CS0414
        private int id;
#pragma warning restore CS0414

        private int commandId;

#pragma warning disable CS0414

        private string request;
        private string response;

#pragma warning restore CS0414

        private int position;
        private string mask;

#pragma warning disable CS0414
        private int length;
#pragma warning restore CS0414
        private string label;
        private bool isActive;
    }
}
