namespace Vehicle.Diagnostics
{
    /// <summary>
    /// A parameter read by its number and decoded by its protocol, such as the adapter's voltage.
    /// </summary>
    public class StandardParameter : DataItem
    {
        private int lengthBytes;

        internal StandardParameter(string name, int number, int lengthBytes, bool supported, DiagnosticProtocol protocol, ImpactLevel impact, MeasurementUnit unit, ValueFormat format, UniqueId uniqueId) : base(name, number, supported, protocol, impact, unit, format, uniqueId)
        {
            this.lengthBytes = lengthBytes;
        }

        public override string Label
        {
            get { return Name; }
        }

        public override SequenceStep Format
        {
            get { return SequenceStep.Step1; }
        }
    }
}
