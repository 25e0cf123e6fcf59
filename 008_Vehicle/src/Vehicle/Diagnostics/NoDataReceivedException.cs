namespace Vehicle.Diagnostics
{
    public partial class NoDataReceivedException
    {
        public Scheduling.Rank LoggerError
        {
            get { return loggerError; }
            private set { loggerError = value; }
        }
    }
}
