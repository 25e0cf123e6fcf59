/*
 * Enumerates the three chart kinds: Bar, Line and LineArea.
 */
namespace Charting
{
    #region Enumerators

    public enum ChartType
    {
        Bar,
        Line,
        LineArea,
    }

    #endregion
}
