using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Core;

namespace Html
{
    /// <summary>
    /// Builds the HTML table of the freeze frame report.
    /// </summary>
    public static class ReportBuilder
    {
        /// <summary>
        /// One table: the code that stored the frame first, when there is one, then each
        /// snapshot's parameters in order, as the freeze frame grid lists them.
        /// </summary>
        public static IEnumerable<string> CreateNodes(FreezeFrame frame)
        {
            StringBuilder table = new StringBuilder();
            table.Append("<table><tr>");
            AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
            AppendCell(table, "th", WelmeBex.Resources.General.Strings.ValueText);
            AppendCell(table, "th", WelmeBex.Resources.General.Strings.UnitsText);
            table.Append("</tr>");

            if (frame.CodeData != null)
            {
                table.Append("<tr>");
                AppendCell(table, "td", ValueFormatter.Format(PidCodepoint.GetCatalog().FreezeFrameCode));
                AppendCell(table, "td", frame.CodeData.GetCode());
                AppendCell(table, "td", string.Empty);
                table.Append("</tr>");
            }

            foreach (Snapshot snapshot in frame.Snapshots)
            {
                foreach (ParameterBase value in snapshot)
                {
                    Dashboard.FreezeFrameView.FrameRow row = new Dashboard.FreezeFrameView.FrameRow(value);
                    table.Append("<tr>");
                    AppendCell(table, "td", row.Description);
                    AppendCell(table, "td", row.Value);
                    AppendCell(table, "td", row.Units);
                    table.Append("</tr>");
                }
            }
            table.Append("</table>");

            return new string[] { table.ToString() };
        }

        private static void AppendCell(StringBuilder builder, string tag, string text)
        {
            builder.Append('<').Append(tag).Append('>');
            builder.Append(WebUtility.HtmlEncode(text ?? string.Empty));
            builder.Append("</").Append(tag).Append('>');
        }
    }
}
