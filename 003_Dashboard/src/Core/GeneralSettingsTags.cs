using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// Tags of the general settings: a group the settings file keeps, holding no values of
    /// its own yet.
    /// </summary>
    public class GeneralSettingsTags
    {
        public static GeneralSettingsTags GetDefault()
        {
            return new GeneralSettingsTags();
        }

        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
        }

        public static GeneralSettingsTags ReadXml(XmlNode node, CultureInfo culture)
        {
            return new GeneralSettingsTags();
        }
    }
}
