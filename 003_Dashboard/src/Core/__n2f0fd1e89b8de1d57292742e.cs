using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// Extras of the general settings: a group the settings file keeps, holding no values of
    /// its own yet.
    /// </summary>
    public class __n2f0fd1e89b8de1d57292742e
    {
        public static __n2f0fd1e89b8de1d57292742e __nbde3000611644832522fafc8()
        {
            return new __n2f0fd1e89b8de1d57292742e();
        }

        public void __n3db021ef6c68d5d2e5eb6d9e(XmlWriter writer, CultureInfo culture)
        {
        }

        public static __n2f0fd1e89b8de1d57292742e __n090b950b57d865f7b0779567(XmlNode node, CultureInfo culture)
        {
            return new __n2f0fd1e89b8de1d57292742e();
        }
    }
}
