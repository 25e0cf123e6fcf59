namespace Vehicle.Diagnostics
{
    public partial class TroubleCodeCollection
    {
        public bool IsConnectedECU
        {
            get { return isConnectedECU; }
            private set { isConnectedECU = value; }
        }
    }
}
