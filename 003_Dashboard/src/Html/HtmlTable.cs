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
                builder.Append("<tr><td>");
                builder.Append(WebUtility.HtmlEncode(row[0] ?? string.Empty));
                builder.Append("</td><td>");
                builder.Append(WebUtility.HtmlEncode(row[1] ?? string.Empty));
                builder.Append("</td></tr>");
            }
            builder.Append("</table>");
            return builder.ToString();
        }
    }
}
