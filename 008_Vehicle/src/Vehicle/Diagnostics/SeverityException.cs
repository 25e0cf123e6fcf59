namespace Vehicle.Diagnostics
{
    public partial class SeverityException
    {
        internal Severity Level
        {
            get { return UnsupportedInterfaceVersionExceptionReason; }
            private set { UnsupportedInterfaceVersionExceptionReason = value; }
        }
    }
}
