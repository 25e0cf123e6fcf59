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
        private int? backgroundColor;
        private int? contentSize;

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
            builder.Append("</title></head><body");
            if (backgroundColor.HasValue || contentSize.HasValue)
            {
                builder.Append(" style=\"");
                if (backgroundColor.HasValue)
                    builder.Append("background-color:#").Append((backgroundColor.Value & 0xFFFFFF).ToString("X6")).Append(";");
                if (contentSize.HasValue)
                    builder.Append("margin:").Append(contentSize.Value).Append("px;");
                builder.Append("\"");
            }
            builder.Append(">");
            // A page without a title, such as the trouble code details, has no heading.
            if (!string.IsNullOrEmpty(title))
            {
                builder.Append("<h1>");
                builder.Append(WebUtility.HtmlEncode(title));
                builder.Append("</h1>");
            }
            foreach (string part in parts)
            {
                builder.Append(part);
            }
            builder.Append("</body></html>");
            return builder.ToString();
        }

        public void Add(HtmlTable table)
        {
            parts.Add(table.ToHtml());
        }

        /// <summary>
        /// Sets the page's background colour, given as ARGB; the alpha part is ignored.
        /// </summary>
        public void SetBackgroundColor(int argb)
        {
            backgroundColor = argb;
        }

        /// <summary>
        /// Sets the space around the page's content, in pixels.
        /// </summary>
        public void SetContentSize(int size)
        {
            contentSize = size;
        }
    }
}
