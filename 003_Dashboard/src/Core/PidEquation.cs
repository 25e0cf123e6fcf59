using System;
using System.Collections.Generic;
using System.Globalization;

namespace Core
{
    /// <summary>
    /// The equation of a user-defined PID: how its value is worked out from the data bytes of the
    /// reply. The letters A to Z stand for the reply's data bytes (A the first), a PID's
    /// identifier in square brackets for that PID's value; numbers, + - * / and parentheses join
    /// them.
    /// </summary>
    public class PidEquation
    {
        private readonly string text;
        private readonly Node root;
        private readonly int bytesNeeded;
        private readonly List<string> references = new List<string>();

        private PidEquation(string text)
        {
            this.text = text;
            int position = 0;
            int highest = -1;
            root = ParseSum(text, ref position, ref highest, references);
            SkipSpaces(text, ref position);
            if (position < text.Length)
            {
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "Unexpected '{0}' at position {1}.", text[position], position + 1));
            }
            bytesNeeded = highest + 1;
        }

        /// <summary>
        /// The equation the text holds; throws a FormatException when the text is not one.
        /// </summary>
        public static PidEquation Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new FormatException("The equation is empty.");
            }
            return new PidEquation(text);
        }

        /// <summary>
        /// The equation as the user wrote it.
        /// </summary>
        public string GetText()
        {
            return text;
        }

        /// <summary>
        /// How many data bytes the reply must hold: one past the highest byte letter used.
        /// </summary>
        public int BytesNeeded
        {
            get { return bytesNeeded; }
        }

        /// <summary>
        /// The identifiers of the PIDs the equation refers to.
        /// </summary>
        public IList<string> References
        {
            get { return references.AsReadOnly(); }
        }

        /// <summary>
        /// The value for the reply's data bytes; a reference to another PID reads that PID's value
        /// from the resolver. Throws when the reply holds fewer bytes than the equation uses.
        /// </summary>
        public double Evaluate(byte[] data, Func<string, double> resolve)
        {
            if (data.Length < bytesNeeded)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "The reply holds {0} data bytes; the equation uses {1}.", data.Length, bytesNeeded));
            }
            return root.Evaluate(data, resolve);
        }

        public override string ToString()
        {
            return text;
        }

        private static Node ParseSum(string s, ref int i, ref int highest, List<string> refs)
        {
            Node left = ParseProduct(s, ref i, ref highest, refs);
            while (true)
            {
                SkipSpaces(s, ref i);
                if (i < s.Length && (s[i] == '+' || s[i] == '-'))
                {
                    char op = s[i++];
                    left = new Binary(op, left, ParseProduct(s, ref i, ref highest, refs));
                }
                else
                {
                    return left;
                }
            }
        }

        private static Node ParseProduct(string s, ref int i, ref int highest, List<string> refs)
        {
            Node left = ParseUnary(s, ref i, ref highest, refs);
            while (true)
            {
                SkipSpaces(s, ref i);
                if (i < s.Length && (s[i] == '*' || s[i] == '/'))
                {
                    char op = s[i++];
                    left = new Binary(op, left, ParseUnary(s, ref i, ref highest, refs));
                }
                else
                {
                    return left;
                }
            }
        }

        private static Node ParseUnary(string s, ref int i, ref int highest, List<string> refs)
        {
            SkipSpaces(s, ref i);
            if (i < s.Length && s[i] == '-')
            {
                i++;
                return new Binary('-', new Constant(0), ParseUnary(s, ref i, ref highest, refs));
            }
            if (i < s.Length && s[i] == '+')
            {
                i++;
                return ParseUnary(s, ref i, ref highest, refs);
            }
            return ParsePrimary(s, ref i, ref highest, refs);
        }

        private static Node ParsePrimary(string s, ref int i, ref int highest, List<string> refs)
        {
            SkipSpaces(s, ref i);
            if (i >= s.Length)
            {
                throw new FormatException("The equation ends too early.");
            }
            char c = s[i];
            if (c == '(')
            {
                i++;
                Node inner = ParseSum(s, ref i, ref highest, refs);
                SkipSpaces(s, ref i);
                if (i >= s.Length || s[i] != ')')
                {
                    throw new FormatException("A ')' is missing.");
                }
                i++;
                return inner;
            }
            if (c == '[')
            {
                int end = s.IndexOf(']', i + 1);
                if (end < 0)
                {
                    throw new FormatException("A ']' is missing.");
                }
                string id = s.Substring(i + 1, end - i - 1).Trim();
                if (id.Length == 0)
                {
                    throw new FormatException("A PID reference is empty.");
                }
                i = end + 1;
                refs.Add(id);
                return new Reference(id);
            }
            if (char.IsDigit(c) || c == '.')
            {
                int start = i;
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.'))
                {
                    i++;
                }
                double number;
                if (!double.TryParse(s.Substring(start, i - start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                {
                    throw new FormatException(string.Format(CultureInfo.CurrentCulture, "'{0}' is not a number.", s.Substring(start, i - start)));
                }
                return new Constant(number);
            }
            if (char.IsLetter(c))
            {
                int start = i;
                while (i < s.Length && char.IsLetterOrDigit(s[i]))
                {
                    i++;
                }
                string name = s.Substring(start, i - start);
                char letter = char.ToUpperInvariant(name[0]);
                if (name.Length != 1 || letter < 'A' || letter > 'Z')
                {
                    throw new FormatException(string.Format(CultureInfo.CurrentCulture, "'{0}' is not a data byte (A to Z).", name));
                }
                int index = letter - 'A';
                highest = Math.Max(highest, index);
                return new DataByte(index);
            }
            throw new FormatException(string.Format(CultureInfo.CurrentCulture, "Unexpected '{0}' at position {1}.", c, i + 1));
        }

        private static void SkipSpaces(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i]))
            {
                i++;
            }
        }

        private abstract class Node
        {
            public abstract double Evaluate(byte[] data, Func<string, double> resolve);
        }

        private sealed class Constant : Node
        {
            private readonly double value;

            public Constant(double value)
            {
                this.value = value;
            }

            public override double Evaluate(byte[] data, Func<string, double> resolve)
            {
                return value;
            }
        }

        private sealed class DataByte : Node
        {
            private readonly int index;

            public DataByte(int index)
            {
                this.index = index;
            }

            public override double Evaluate(byte[] data, Func<string, double> resolve)
            {
                return data[index];
            }
        }

        private sealed class Reference : Node
        {
            private readonly string id;

            public Reference(string id)
            {
                this.id = id;
            }

            public override double Evaluate(byte[] data, Func<string, double> resolve)
            {
                if (resolve == null)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "No value is known for PID [{0}].", id));
                }
                return resolve(id);
            }
        }

        private sealed class Binary : Node
        {
            private readonly char op;
            private readonly Node left;
            private readonly Node right;

            public Binary(char op, Node left, Node right)
            {
                this.op = op;
                this.left = left;
                this.right = right;
            }

            public override double Evaluate(byte[] data, Func<string, double> resolve)
            {
                double a = left.Evaluate(data, resolve);
                double b = right.Evaluate(data, resolve);
                switch (op)
                {
                    case '+': return a + b;
                    case '-': return a - b;
                    case '*': return a * b;
                    default: return a / b;
                }
            }
        }
    }
}
