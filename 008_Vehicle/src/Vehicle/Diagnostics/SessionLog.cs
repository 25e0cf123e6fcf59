namespace Vehicle.Diagnostics
{
    public class SessionLog
    {
    }
}
