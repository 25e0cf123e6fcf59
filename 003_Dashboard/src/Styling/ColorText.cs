using System;
using System.Drawing;

using Dashboard;

namespace Styling
{
    /// <summary>
    /// Writes and reads a colour as text, in the form the skin files use.
    /// </summary>
    public static class ColorText
    {
        public static string ToText(Color color)
        {
            return ColorTableBase.FormatColor(color);
        }

        public static Color FromText(string text)
        {
            return ColorTableBase.ParseColor(text);
        }
    }
}
