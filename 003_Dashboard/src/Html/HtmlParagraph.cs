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

        public string ToHtml()
        {
            return "<p>" + WebUtility.HtmlEncode(text) + "</p>";
        }
    }
}
