/*
 * Five levels from VeryLow (0) to High (4), stored in XML by name.
 */
namespace WelmeBex.PIDPlugin
{
    public enum PIDPluginPriority
    {
        VeryLow,
        Low,
        Medium,
        MediumHigh,
        High
    }
}
