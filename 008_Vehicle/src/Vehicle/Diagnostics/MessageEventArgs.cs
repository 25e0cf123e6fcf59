namespace Vehicle.Diagnostics
{
    public partial class MessageEventArgs
    {
        public string CodeID
        {
            get { return codeID; }
            private set { codeID = value; }
        }

        public string SystemName
        {
            get { return systemName; }
            private set { systemName = value; }
        }
    }
}
