// ReSharper disable CompareOfFloatsByEqualityOperator
// ReSharper disable StringLiteralTypo

namespace Protocol
{
    [ProtocolTable(RecordCatalog.RecordKind.EcuIdentity)]
    public partial class EcuIdentity
    {
#pragma warning disable CS0414
        private int id;
        private int parentId;
        private int orderIndex;
#pragma warning restore CS0414

        /// <summary>
        /// Name is the only field exposed here, through the read-write property below, and it is
        /// also what ToString returns.
        /// </summary>
        private string name;
        
        private LinkType linkType;
        private long canId;
        private ushort headerValue;
        
        private int minLength;
        private int maxLength;
        private int timeout;
        private bool isEnabled;

        private string requestText;
        private string responseText;
        private string description;

        /// <summary>
        /// Returns the name as is, so an identity whose name was never set yields null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
