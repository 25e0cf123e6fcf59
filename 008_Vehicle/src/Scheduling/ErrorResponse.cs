namespace Scheduling
{
    /// <summary>
    /// A response that reports an error, with its rank.
    /// </summary>
    public class ErrorResponse : Response
    {
        internal Rank error;

        public ErrorResponse(Rank error)
        {
            this.error = error;
        }
    }
}
