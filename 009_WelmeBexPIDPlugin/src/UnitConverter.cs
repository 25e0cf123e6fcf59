/*
 * Converts a value between unit systems for PIDInformation's two converters.
 */
namespace WelmeBex.PIDPlugin
{
    public delegate double UnitConverter(double value);
}
