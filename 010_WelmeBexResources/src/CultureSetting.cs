/*
 * Pairs a CultureInfo made from a culture name with four text values that stay null unless code in
 * this assembly sets them; ToString shows the culture's own native name.
 */
using System.Globalization;

namespace WelmeBex.Resources
{
    public class CultureSetting
    {
        public CultureSetting(string cultureName)
        {
            CultureInfo = new CultureInfo(cultureName);
        }

        public CultureInfo CultureInfo { get; internal set; } = null;

        public string StatusBarBanner { get; internal set; } = null;
        public string TitleBarCompany { get; internal set; } = null;
        public string AboutPageCredits { get; internal set; } = null;
        public string AboutPageCreditsLink { get; internal set; } = null;

        public override string ToString()
        {
            return CultureInfo.NativeName;
        }
    }
}
