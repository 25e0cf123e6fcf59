namespace Vehicle.Diagnostics
{
    public partial class MonitorStatusReport
    {
        public bool MilIsOn
        {
            get { return milIsOn; }
            private set { milIsOn = value; }
        }
    }
}
