namespace Vehicle.Diagnostics
{
    public partial class ParameterSummary
    {
        public DataItem PID
        {
            get { return decodedDataBytesPID; }
            private set { decodedDataBytesPID = value; }
        }

        public string PIDName
        {
            get { return PID.Name; }
        }

        public string Description
        {
            get { return PID.Label; }
        }
    }
}
