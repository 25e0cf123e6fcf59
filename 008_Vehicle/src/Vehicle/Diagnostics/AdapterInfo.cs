namespace Vehicle.Diagnostics
{
    public class AdapterInfo
    {
    }
}
