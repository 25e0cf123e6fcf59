using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Html
{
    /// <summary>
    /// An HTML page of a report: a title and the parts added to it, in order.
    /// </summary>
    public class HtmlPage
    {
        private readonly string title;
        private readonly List<string> parts = new List<string>();

        public HtmlPage(string title)
        {
            this.title = title;
        }

        public void Add(HtmlParagraph paragraph)
        {
            parts.Add(paragraph.ToHtml());
        }

        /// <summary>
        /// Adds parts that are already HTML, such as the report tables.
        /// </summary>
        public void AddRange(IEnumerable<string> html)
        {
            parts.AddRange(html);
        }

        public string ToHtml()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<html><head><meta charset=\"utf-8\"><title>");
            builder.Append(WebUtility.HtmlEncode(title));
            builder.Append("</title></head><body><h1>");
            builder.Append(WebUtility.HtmlEncode(title));
            builder.Append("</h1>");
            foreach (string part in parts)
            {
                builder.Append(part);
            }
            builder.Append("</body></html>");
            return builder.ToString();
        }
    }
}
