using System;

namespace Core
{
    /// <summary>
    /// The identifier of a user-defined PID: a unique value that equations use to refer to the
    /// PID and that stays the same when the PID is edited.
    /// </summary>
    public class PidIdentifier
    {
        private readonly Guid value;

        public PidIdentifier(Guid value)
        {
            this.value = value;
        }

        /// <summary>
        /// A new identifier, unlike every other.
        /// </summary>
        public static PidIdentifier CreateNew()
        {
            return new PidIdentifier(Guid.NewGuid());
        }

        /// <summary>
        /// The identifier as text, the form equations and files hold it in.
        /// </summary>
        public string GetValue()
        {
            return value.ToString("D");
        }

        /// <summary>
        /// The identifier the text holds; throws a FormatException when it holds none.
        /// </summary>
        public static PidIdentifier Parse(string text)
        {
            return new PidIdentifier(Guid.Parse(text.Trim()));
        }

        public override bool Equals(object obj)
        {
            PidIdentifier other = obj as PidIdentifier;
            return other != null && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return GetValue();
        }
    }
}
