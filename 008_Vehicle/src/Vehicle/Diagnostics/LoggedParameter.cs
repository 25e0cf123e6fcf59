namespace Vehicle.Diagnostics
{
    /// <summary>
    /// A parameter chosen for the data log.
    /// </summary>
    public class LoggedParameter
    {
        private DataItem item;

        public LoggedParameter(DataItem item)
        {
            this.item = item;
        }
    }
}
