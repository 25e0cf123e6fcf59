using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// Tags of the general settings: a group the settings file keeps, holding no values of
    /// its own yet.
    /// </summary>
    public class __n7853e8856e95cdad7cea9b99
    {
        public static __n7853e8856e95cdad7cea9b99 __nbde3000611644832522fafc8()
        {
            return new __n7853e8856e95cdad7cea9b99();
        }

        public void __n3db021ef6c68d5d2e5eb6d9e(XmlWriter writer, CultureInfo culture)
        {
        }

        public static __n7853e8856e95cdad7cea9b99 __n090b950b57d865f7b0779567(XmlNode node, CultureInfo culture)
        {
            return new __n7853e8856e95cdad7cea9b99();
        }
    }
}
