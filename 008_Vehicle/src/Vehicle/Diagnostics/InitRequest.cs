namespace Vehicle.Diagnostics
{
    /// <summary>
    /// The bytes of a K-line init request, and how they are shown.
    /// </summary>
    public class InitRequest
    {
        private DisplayMode mode;
        private byte[] bytes;

        internal InitRequest(DisplayMode mode, byte[] bytes)
        {
            this.mode = mode;
            this.bytes = bytes;
        }
    }
}
