using WelmeBex.Resources.General;

namespace Charting
{
    /// <summary>
    /// The values are stored as numbers, so RecentValue stays 0 and any new entries go after
    /// NumberOfSamples.
    /// </summary>
    public enum StatisticKind
    {
        /// <summary>
        /// Each attribute names the resource key used for the display text.
        /// </summary>
        [GeneralResourcefulDescriptionAttribute(StringsKeys.RecentValue)]
        RecentValue = 0,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.Mean)]
        Mean,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.Minimum)]
        Minimum,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.Maximum)]
        Maximum,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.StandardDeviation)]
        StandardDeviation,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.NumberOfSamples)]
        NumberOfSamples
    }
}
