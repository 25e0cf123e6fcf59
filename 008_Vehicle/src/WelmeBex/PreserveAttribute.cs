using System;

namespace WelmeBex
{
    /// <summary>
    /// Marks a type whose members must be kept as they are, for serializers that find them by
    /// reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }
}
