/*
 * Holds a trouble code record with its ECU id, link type, raw numeric code, text code, category
 * and description, stored under the Error kind's name. ToString prints just the text code and
 * description, through the string table's trouble-code format.
 */
using App.Strings;

// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Protocol
{
    [ProtocolTable(RecordCatalog.RecordKind.Error)]
    public partial class TroubleCode
    {
#pragma warning disable CS0414
        private int id;
        private int ecuId;
#pragma warning restore CS0414
        private LinkType linkType;
        private ushort rawCode;
        private string code;
        private string category;
        private string description;

        public override string ToString()
        {
            return string.Format(StringTable.TroubleCodeFormat(), Code, Description);
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
}
