using System;
using System.Collections.Generic;
using System.Net;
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
            AppendCell(table, "th", WelmeBex.Resources.General.Strings.CodeText);
            AppendCell(table, "th", WelmeBex.Resources.General.Strings.TypeText);
            AppendCell(table, "th", WelmeBex.Resources.General.Strings.StatusText);
            AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
            table.Append("</tr>");
            foreach (TroubleCode code in results.GetCodes())
            {
                table.Append("<tr>");
                AppendCell(table, "td", code.GetCode());
                AppendCell(table, "td", ValueFormatter.Format(code.GetCodeType()));
                AppendCell(table, "td", ValueFormatter.Format(code.GetStatus()));
                AppendCell(table, "td", code.GetDescription());
                table.Append("</tr>");
            }
            table.Append("</table>");
            parts.Add(table.ToString());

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
