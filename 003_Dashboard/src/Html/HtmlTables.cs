using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Vehicle.Diagnostics;

namespace Html
{
    /// <summary>
    /// Builds the HTML tables of the on-board monitoring test report.
    /// </summary>
    public static class HtmlTables
    {
        /// <summary>
        /// One table per group of results, in the order the groups first appear; each row holds
        /// a test's value, limits, units and result.
        /// </summary>
        public static IEnumerable<string> FromResults(TroubleCodeCollection results)
        {
            List<string> groupNames = new List<string>();
            Dictionary<string, StringBuilder> tables = new Dictionary<string, StringBuilder>();

            foreach (TroubleCodeBase result in results)
            {
                string groupName = result.GetGroupName() ?? string.Empty;
                StringBuilder table;
                if (!tables.TryGetValue(groupName, out table))
                {
                    table = new StringBuilder();
                    table.Append("<h2>").Append(WebUtility.HtmlEncode(groupName)).Append("</h2>");
                    table.Append("<table><tr>");
                    HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
                    HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.ValueText);
                    HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.MinText);
                    HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.MaxText);
                    HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.UnitsText);
                    HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.ResultText);
                    table.Append("</tr>");
                    tables.Add(groupName, table);
                    groupNames.Add(groupName);
                }

                // A ranged test without a valid value has not completed, as the page shows it.
                RangedTroubleCode ranged = result as RangedTroubleCode;
                string outcome = (ranged != null && !ranged.IsValid)
                    ? WelmeBex.Resources.General.Strings.IncompleteText
                    : (result.Passed() ? WelmeBex.Resources.General.Strings.PassText : WelmeBex.Resources.General.Strings.FailText);

                table.Append("<tr>");
                HtmlTable.AppendCell(table, "td", result.GetDescription());
                HtmlTable.AppendCell(table, "td", result.GetValue());
                HtmlTable.AppendCell(table, "td", result.GetMinimum());
                HtmlTable.AppendCell(table, "td", result.GetMaximum());
                HtmlTable.AppendCell(table, "td", result.GetUnits());
                HtmlTable.AppendCell(table, "td", outcome);
                table.Append("</tr>");
            }

            List<string> parts = new List<string>();
            foreach (string groupName in groupNames)
                parts.Add(tables[groupName].Append("</table>").ToString());
            return parts;
        }
    }
}
