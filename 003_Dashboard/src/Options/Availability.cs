/*
 * Two enums: whether an option is on, and how deep a scan goes.
 */
namespace Options
{
    public enum Availability
    {
        Disabled,
        Enabled
    }

    public enum ScanDepth
    {
        Quick,
        Normal,
        Deep,
        Full
    }
}
