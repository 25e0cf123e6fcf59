using System;
using System.Collections.Generic;
using System.Text;
using Core;

namespace Html
{
    /// <summary>
    /// Builds the HTML tables of the trouble code report.
    /// </summary>
    public static class TroubleCodeHtmlBuilder
    {
        /// <summary>
        /// The vehicle the codes were read from, then one row per code with its type, status and
        /// description.
        /// </summary>
        public static IEnumerable<string> Build(TroubleCodeResults results)
        {
            List<string> parts = new List<string>();

            HtmlTable vehicle = new HtmlTable();
            vehicle.AddRow(WelmeBex.Resources.General.Strings.VehicleText, results.GetVehicleInfo());
            vehicle.AddRow(WelmeBex.Resources.General.Strings.VINText, results.GetVin());
            vehicle.AddRow(WelmeBex.Resources.General.Strings.ProtocolText, results.GetProtocol());
            parts.Add(vehicle.ToHtml());

            StringBuilder table = new StringBuilder();
            table.Append("<table><tr>");
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.CodeText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.TypeText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.StatusText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
            table.Append("</tr>");
            foreach (TroubleCode code in results.GetCodes())
            {
                table.Append("<tr>");
                HtmlTable.AppendCell(table, "td", code.GetCode());
                HtmlTable.AppendCell(table, "td", ValueFormatter.Format(code.GetCodeType()));
                HtmlTable.AppendCell(table, "td", ValueFormatter.Format(code.GetStatus()));
                HtmlTable.AppendCell(table, "td", code.GetDescription());
                table.Append("</tr>");
            }
            table.Append("</table>");
            parts.Add(table.ToString());

            return parts;
        }
    }
}
