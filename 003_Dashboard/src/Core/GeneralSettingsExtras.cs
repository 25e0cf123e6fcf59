using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// Extras of the general settings: a group the settings file keeps, holding no values of
    /// its own yet.
    /// </summary>
    public class GeneralSettingsExtras
    {
        public static GeneralSettingsExtras GetDefault()
        {
            return new GeneralSettingsExtras();
        }

        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
        }

        public static GeneralSettingsExtras ReadXml(XmlNode node, CultureInfo culture)
        {
            return new GeneralSettingsExtras();
        }
    }
}
