using System;
using System.Net;

namespace Html
{
    /// <summary>
    /// A paragraph of text; without text it is an empty line.
    /// </summary>
    public class HtmlParagraph
    {
        private readonly string text;

        public HtmlParagraph()
            : this(string.Empty)
        {
        }

        public HtmlParagraph(string text)
        {
            this.text = text ?? string.Empty;
        }

        /// <summary>
        /// The paragraph's style class; none when null or empty.
        /// </summary>
        public string Class { get; set; }

        public string ToHtml()
        {
            if (!string.IsNullOrEmpty(Class))
                return "<p class=\"" + WebUtility.HtmlEncode(Class) + "\">" + WebUtility.HtmlEncode(text) + "</p>";

            return "<p>" + WebUtility.HtmlEncode(text) + "</p>";
        }
    }
}
