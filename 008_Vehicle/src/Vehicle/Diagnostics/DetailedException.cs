namespace Vehicle.Diagnostics
{
    public partial class DetailedException
    {
        public string ResponseHex
        {
            get { return responseHex; }
            private set { responseHex = value; }
        }
    }
}
