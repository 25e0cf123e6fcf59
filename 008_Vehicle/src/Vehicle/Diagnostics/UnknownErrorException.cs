namespace Vehicle.Diagnostics
{
    public partial class UnknownErrorException
    {
        public string RawResponse
        {
            get { return rawResponse; }
            private set { rawResponse = value; }
        }
    }
}
