using System;

namespace Core
{
    /// <summary>
    /// A PID of the catalogue the user browses and extends: a PID with a description and the
    /// category it is filed under.
    /// </summary>
    public class BrowseItem : PidCodepoint
    {
        private string description;
        private string category;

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

        /// <summary>
        /// Takes the description, category and units of another PID, so that everything holding
        /// this PID sees the change.
        /// </summary>
        public virtual void SetValues(BrowseItem other)
        {
            description = other.description;
            category = other.category;
            SetUnits(other.GetUnits());
        }

        /// <summary>
        /// The request that reads the PID in a single frame: the mode and PID bytes its key holds.
        /// </summary>
        public virtual RequestFrame SingleFrameRequest
        {
            get { return RequestFrame.FromHex(GetIdentifier()); }
        }
    }
}
