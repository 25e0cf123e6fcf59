namespace Vehicle.Diagnostics
{
    public partial class ReadinessChangedEventArgs
    {
        public bool IsConnected
        {
            get { return isConnected; }
            private set { isConnected = value; }
        }

        public bool ReadyToRead
        {
            get { return readyToRead; }
            private set { readyToRead = value; }
        }
    }
}
