using System;

namespace Core
{
    /// <summary>
    /// The identifier of a user-defined PID: a unique value that equations use to refer to the
    /// PID and that stays the same when the PID is edited.
    /// </summary>
    public class __nc3cc23dd4a7202e19f344b6a
    {
        private readonly Guid value;

        public __nc3cc23dd4a7202e19f344b6a(Guid value)
        {
            this.value = value;
        }

        /// <summary>
        /// A new identifier, unlike every other.
        /// </summary>
        public static __nc3cc23dd4a7202e19f344b6a __ne33a6339218acdf3499c758a()
        {
            return new __nc3cc23dd4a7202e19f344b6a(Guid.NewGuid());
        }

        /// <summary>
        /// The identifier as text, the form equations and files hold it in.
        /// </summary>
        public string __n79cf34b187cf095e3735e2f8()
        {
            return value.ToString("D");
        }

        /// <summary>
        /// The identifier the text holds; throws a FormatException when it holds none.
        /// </summary>
        public static __nc3cc23dd4a7202e19f344b6a Parse(string text)
        {
            return new __nc3cc23dd4a7202e19f344b6a(Guid.Parse(text.Trim()));
        }

        public override bool Equals(object obj)
        {
            __nc3cc23dd4a7202e19f344b6a other = obj as __nc3cc23dd4a7202e19f344b6a;
            return other != null && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return __n79cf34b187cf095e3735e2f8();
        }
    }
}
