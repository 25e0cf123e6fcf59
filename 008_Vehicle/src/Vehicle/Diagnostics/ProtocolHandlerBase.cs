namespace Vehicle.Diagnostics
{
    public partial class ProtocolHandlerBase
    {
        public Device Manager
        {
            get { return OBD2Manager; }
            private set { OBD2Manager = value; }
        }
    }
}
