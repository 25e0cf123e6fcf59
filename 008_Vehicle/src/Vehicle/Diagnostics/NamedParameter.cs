namespace Vehicle.Diagnostics
{
    public partial class NamedParameter
    {
        public string StopDataBytes
        {
            get { return confirmationStopServiceRoutineDataBytes; }
            private set { confirmationStopServiceRoutineDataBytes = value; }
        }

        public string StartFunctionFormat
        {
            get { return confirmationStartServiceRoutineFunctionFormat; }
            private set { confirmationStartServiceRoutineFunctionFormat = value; }
        }

        public string ValueFormatString
        {
            get { return confirmationStartServiceRoutineDataBytes; }
            private set { confirmationStartServiceRoutineDataBytes = value; }
        }

        public override string Label
        {
            get { return Name; }
        }

        public override SequenceStep Format
        {
            get { return category; }
        }
    }
}
