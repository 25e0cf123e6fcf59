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
                Html.HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
                Html.HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.ValueText);
                Html.HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.MinimumText);
                Html.HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.MaximumText);
                Html.HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.UnitsText);
                Html.HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.StatusText);
                table.Append("</tr>");
                foreach (SensorReading reading in group.OxygenTestQueries)
                {
                    table.Append("<tr>");
                    Html.HtmlTable.AppendCell(table, "td", reading.Description);
                    Html.HtmlTable.AppendCell(table, "td", reading.Value.ToString());
                    Html.HtmlTable.AppendCell(table, "td", reading.MinimumValue.ToString());
                    Html.HtmlTable.AppendCell(table, "td", reading.MaximumValue.ToString());
                    Html.HtmlTable.AppendCell(table, "td", reading.Units);
                    // Without test ID $81 no result is known, as in the panel's list.
                    string result = data.TestID81Available
                        ? (reading.Valid ? WelmeBex.Resources.General.Strings.PassText : WelmeBex.Resources.General.Strings.FailText)
                        : WelmeBex.Resources.General.Strings.IncompleteText;
                    Html.HtmlTable.AppendCell(table, "td", result);
                    table.Append("</tr>");
                }
                table.Append("</table>");
                parts.Add(table.ToString());
            }
            return parts;
        }
    }
}
