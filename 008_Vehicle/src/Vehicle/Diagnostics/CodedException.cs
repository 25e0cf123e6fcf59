namespace Vehicle.Diagnostics
{
    public partial class CodedException
    {
        public AdapterConnectionError Reason
        {
            get { return BluetoothExceptionReason; }
            private set { BluetoothExceptionReason = value; }
        }
    }
}
