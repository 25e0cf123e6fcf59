/*
 * Holds one frame's index, header, payload and note, all read-write, and prints them in that order
 * through the shared four-field format from the string table. The catalog maps the class to the
 * storage name of the Status kind.
 */
using App.Strings;

// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Protocol
{
    [ProtocolTable(RecordCatalog.RecordKind.Status)]
    public partial class FrameRecord
    {
#pragma warning disable CS0414
        private int id;
        private int index;
#pragma warning restore CS0414

        private string header;
        private string payload;
        private string note;

        public override string ToString()
        {
            // The same four-field format DiagnosticMessage uses when it has no compatibility
            // number.
            return string.Format(StringTable.FourFieldFormat(), Index, Header, Payload, Note);
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        public string Payload
        {
            get { return payload; }
            set { payload = value; }
        }

        public string Header
        {
            get { return header; }
            set { header = value; }
        }
    }
}
