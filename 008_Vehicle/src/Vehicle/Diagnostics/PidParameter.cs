namespace Vehicle.Diagnostics
{
    public partial class PidParameter
    {
        public SensorBank OxygenBankNumber
        {
            get { return oxygenBankNumber; }
            private set { oxygenBankNumber = value; }
        }

        public override string Label
        {
            get { return Name; }
        }

        public override SequenceStep Format
        {
            get { return SequenceStep.Step2; }
        }
    }
}
