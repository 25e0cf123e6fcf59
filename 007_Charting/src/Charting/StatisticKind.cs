/*
 * Enumerates statistic kinds, numbered from RecentValue = 0 in the declared order. Each member
 * carries a GeneralResourcefulDescriptionAttribute holding a StringsKeys entry, which ties its
 * description to that resource key.
 */
using WelmeBex.Resources.General;

namespace Charting
{
    public enum StatisticKind
    {
        [GeneralResourcefulDescriptionAttribute(StringsKeys.RecentValueText)]
        RecentValue = 0,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.MeanText)]
        Mean,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.MinimumText)]
        Minimum,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.MaximumText)]
        Maximum,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.StandardDeviationText)]
        StandardDeviation,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.NumberOfSamplesText)]
        NumberOfSamples
    }
}
