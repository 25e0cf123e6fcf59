namespace Vehicle.Diagnostics
{
    public class ConfigurationStore
    {
    }
}
