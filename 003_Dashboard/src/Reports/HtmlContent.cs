using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Reports
{
    /// <summary>
    /// Builds the HTML tables of the oxygen sensor report.
    /// </summary>
    public static class HtmlContent
    {
        /// <summary>
        /// One table per sensor: each test with its value, limits, units and result.
        /// </summary>
        public static IEnumerable<string> GetContentFrom(OxygenSensors data)
        {
            List<string> parts = new List<string>();
            foreach (SensorGroup group in data.SensorGroups)
            {
                StringBuilder table = new StringBuilder();
                table.Append("<h2>").Append(WebUtility.HtmlEncode(group.Name.Name ?? string.Empty)).Append("</h2>");
                table.Append("<table><tr>");
                AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
                AppendCell(table, "th", WelmeBex.Resources.General.Strings.ValueText);
                AppendCell(table, "th", WelmeBex.Resources.General.Strings.MinimumText);
                AppendCell(table, "th", WelmeBex.Resources.General.Strings.MaximumText);
                AppendCell(table, "th", WelmeBex.Resources.General.Strings.UnitsText);
                AppendCell(table, "th", WelmeBex.Resources.General.Strings.StatusText);
                table.Append("</tr>");
                foreach (SensorReading reading in group.OxygenTestQueries)
                {
                    table.Append("<tr>");
                    AppendCell(table, "td", reading.Description);
                    AppendCell(table, "td", reading.Value.ToString());
                    AppendCell(table, "td", reading.MinimumValue.ToString());
                    AppendCell(table, "td", reading.MaximumValue.ToString());
                    AppendCell(table, "td", reading.Units);
                    // Without test ID $81 no result is known, as in the panel's list.
                    string result = data.TestID81Available
                        ? (reading.Valid ? WelmeBex.Resources.General.Strings.PassText : WelmeBex.Resources.General.Strings.FailText)
                        : WelmeBex.Resources.General.Strings.IncompleteText;
                    AppendCell(table, "td", result);
                    table.Append("</tr>");
                }
                table.Append("</table>");
                parts.Add(table.ToString());
            }
            return parts;
        }

        private static void AppendCell(StringBuilder builder, string tag, string text)
        {
            builder.Append('<').Append(tag).Append('>');
            builder.Append(WebUtility.HtmlEncode(text ?? string.Empty));
            builder.Append("</").Append(tag).Append('>');
        }
    }
}
