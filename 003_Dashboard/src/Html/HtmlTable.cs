using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Html
{
    /// <summary>
    /// A table of two columns, a label and its value, one row per added pair.
    /// </summary>
    public class HtmlTable
    {
        private readonly List<string[]> rows = new List<string[]>();

        public void AddRow(string label, string value)
        {
            rows.Add(new string[] { label, value });
        }

        public string ToHtml()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<table>");
            foreach (string[] row in rows)
            {
                builder.Append("<tr>");
                AppendCell(builder, "td", row[0]);
                AppendCell(builder, "td", row[1]);
                builder.Append("</tr>");
            }
            builder.Append("</table>");
            return builder.ToString();
        }

        /// <summary>
        /// Appends one cell (td or th) of the text, encoded for HTML; the report builders make
        /// their tables of these.
        /// </summary>
        internal static void AppendCell(StringBuilder builder, string tag, string text)
        {
            builder.Append('<').Append(tag).Append('>');
            builder.Append(WebUtility.HtmlEncode(text ?? string.Empty));
            builder.Append("</").Append(tag).Append('>');
        }
    }
}
