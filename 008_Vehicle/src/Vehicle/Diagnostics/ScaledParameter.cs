namespace Vehicle.Diagnostics
{
    public partial class ScaledParameter
    {
        public int Index
        {
            get { return index; }
            private set { index = value; }
        }

        public bool IsOBDConverterValue
        {
            get { return isOBDConverterValue; }
            private set { isOBDConverterValue = value; }
        }

        /// <summary>
        /// The index of the converter value this parameter reads.
        /// </summary>
        public int OBDConverterValueTypeIndex
        {
            get { return index; }
        }

        public override string Label
        {
            get { return Name; }
        }

        public override SequenceStep Format
        {
            get { return SequenceStep.Step4; }
        }

        /// <summary>
        /// A scaled parameter is identified by its length and index, as "length.index".
        /// </summary>
        private static UniqueId MakeCategory(int lengthBytes, int index)
        {
            return new UniqueId(lengthBytes + "." + index);
        }
    }
}
