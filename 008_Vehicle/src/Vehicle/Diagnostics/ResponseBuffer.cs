namespace Vehicle.Diagnostics
{
    public class ResponseBuffer
    {
    }
}
