namespace Vehicle.Diagnostics
{
    public partial class StateChangedEventArgs
    {
        public bool DeviceOK
        {
            get { return deviceOK; }
            private set { deviceOK = value; }
        }

        public bool IsAutoConnecting
        {
            get { return isAutoConnecting; }
            private set { isAutoConnecting = value; }
        }

        public bool IsBluetooth
        {
            get { return bluetooth; }
            private set { bluetooth = value; }
        }
    }
}
