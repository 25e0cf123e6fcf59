/*
 * A ChartCurve subtype that only passes both binding values to its base.
 */
using Labels;

namespace Charting
{
    public class StatisticsCurve : ChartCurve
    {
        #region Construction
        public StatisticsCurve(BindingValue iX, BindingValue iY) : base(iX, iY) { }
        #endregion
    }
}
