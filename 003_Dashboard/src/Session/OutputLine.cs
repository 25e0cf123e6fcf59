using System;

namespace Session
{
    /// <summary>
    /// A line for the message log: its kind and its text.
    /// </summary>
    public class OutputLine
    {
        private readonly LineKind kind;
        private readonly string text;

        public OutputLine(LineKind kind, string text)
        {
            this.kind = kind;
            this.text = text;
        }

        public LineKind Kind
        {
            get { return kind; }
        }

        public string Text
        {
            get { return text; }
        }
    }
}
