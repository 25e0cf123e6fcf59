namespace Vehicle.Diagnostics
{
    public class RecordSet
    {
    }
}
