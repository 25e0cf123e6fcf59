namespace Vehicle.Diagnostics
{
    public partial class ResponseCode
    {
        public bool ShowsDependentValue
        {
            get { return showsDependentValue; }
            private set { showsDependentValue = value; }
        }
    }
}
