using System;
using System.Globalization;
using Core;

namespace Presentation
{
    /// <summary>
    /// Turns a PID response into the text shown for its value.
    /// </summary>
    public static class ResponseFormatter
    {
        /// <summary>
        /// A numeric response is rounded to its PID's decimal places, and followed by its units
        /// when asked for; any other response shows its own text.
        /// </summary>
        public static string FormatResponse(PidResponse response, bool includeUnits)
        {
            DataItem item = response as DataItem;
            if (item == null)
            {
                return response.ToString();
            }
            string text = Math.Round(item.GetValue(), response.GetPid().GetDecimalPlaces()).ToString(CultureInfo.CurrentCulture);
            string units = item.GetUnits();
            return includeUnits && !string.IsNullOrEmpty(units) ? text + " " + units : text;
        }
    }
}
