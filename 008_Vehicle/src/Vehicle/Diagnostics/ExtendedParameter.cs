namespace Vehicle.Diagnostics
{
    public partial class ExtendedParameter
    {
        internal ScanMode HardCodedSegment
        {
            get { return hardCodedSegment; }
            private set { hardCodedSegment = value; }
        }
    }
}
