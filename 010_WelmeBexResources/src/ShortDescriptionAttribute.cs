using System;

namespace WelmeBex.Resources
{
    /// <summary>
    /// Specifies a short description to be associated with a field, typically in conjunction with messages.
    /// </summary>
    /// <remarks>
    /// Intended for use with messages when the standard <see cref="Description"/> is seen as too verbose (long).
    /// </remarks>
    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
    public class ShortDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Gets the short description stored in this attribute.
        /// </summary>
        /// <value>
        /// The short description stored in this attribute.
        /// </value>
        public string Description { get; private set; }

        /// <summary>
        /// Stored as given and never localized.
        /// </summary>
        public ShortDescriptionAttribute(string description)
        { Description = description; }
    }
}
