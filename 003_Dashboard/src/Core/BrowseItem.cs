using System;

namespace Core
{
    /// <summary>
    /// A PID of the catalogue the user browses and extends: a PID with a description and the
    /// category it is filed under.
    /// </summary>
    public class BrowseItem : PidCodepoint
    {
        private readonly string description;
        private readonly string category;

        public BrowseItem(string key, string name, string description, string category, string units)
            : base(key, name, units, true)
        {
            this.description = description;
            this.category = category;
        }

        public override string Description()
        {
            return string.IsNullOrEmpty(description) ? base.Description() : description;
        }

        public override string Category
        {
            get { return category; }
        }
    }
}
