using System;

namespace Vehicle.Diagnostics
{
    public partial class ParameterResult
    {
        public CycleSlot Slot
        {
            get { return recordIndex; }
            private set { recordIndex = value; }
        }

        public Unit Value
        {
            get { return recordDecodedValueOrNull; }
            private set { recordDecodedValueOrNull = value; }
        }

        public Exception Error
        {
            get { return recordExceptionOrNull; }
            private set { recordExceptionOrNull = value; }
        }
    }
}
