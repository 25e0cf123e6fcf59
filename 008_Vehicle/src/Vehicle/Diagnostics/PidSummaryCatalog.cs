namespace Vehicle.Diagnostics
{
    public partial class PidSummaryCatalog
    {
        public string ZValue
        {
            get { return PID_6001_Z_value; }
            private set { PID_6001_Z_value = value; }
        }

        public bool ZValueIsEngine
        {
            get { return PID_6001_Z_valueIsEngine; }
            private set { PID_6001_Z_valueIsEngine = value; }
        }
    }
}
