namespace Vehicle.Diagnostics
{
    public partial class ProgressEventArgs
    {
        public bool HasNonZeroResults
        {
            get { return hasNonZeroResults; }
            private set { hasNonZeroResults = value; }
        }

        public bool HasResults
        {
            get { return hasResults; }
            private set { hasResults = value; }
        }
    }
}
