namespace Vehicle.Diagnostics
{
    internal partial class SessionException
    {
        public string FileName
        {
            get { return fileName; }
            private set { fileName = value; }
        }
    }
}
