namespace Vehicle.Diagnostics
{
    public class ValueSnapshot
    {
    }
}
