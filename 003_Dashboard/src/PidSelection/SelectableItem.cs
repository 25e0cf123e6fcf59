/*
 * Wraps a data mapping as a list entry that can be ticked, taking its label from the mapping's pid
 * and its description from the mapping itself. Source, name and description are fixed when
 * constructed; only the selected flag changes afterwards.
 */
using Dashboard;

namespace PidSelection
{
    class SelectableItem
    {
        private bool selected;
        private HostEvents.DataMapping source;
        private string name;
        private string description;
        public SelectableItem(HostEvents.DataMapping m)
        {
            Source = m;
            // The mapping must also be usable as a BoundValueSource, because the label comes from
            // its pid rather than from the mapping.
            HostEvents.BoundValueSource pid = (HostEvents.BoundValueSource)m;
            Name = PidResponseItem.GetLabel(pid.GetPid());
            Description = m.GetDescription();
        }
        /// <summary>
        /// Starts false, since the constructor never sets it; callers toggle it.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
            }
        }
        public HostEvents.DataMapping Source
        {
            get
            {
                return source;
            }
            private set
            {
                source = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }
        public string Description
        {
            get
            {
                return description;
            }
            private set
            {
                description = value;
            }
        }
    }
}
