namespace Vehicle.Diagnostics
{
    public partial class CycleSlot
    {
        public uint Uid
        {
            get { return uid; }
            private set { uid = value; }
        }

        public DataItem Parameter
        {
            get { return PID; }
            private set { PID = value; }
        }
    }
}
