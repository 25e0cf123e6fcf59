namespace Vehicle.Diagnostics
{
    public class ItemIndex
    {
    }
}
