#nullable disable
namespace PidSelection {
    using System;
    internal partial class SelectionEventArgs : EventArgs {
        #region Fields
        private bool isSelected;
        private HostEvents.DataMapping item;
        #endregion

        #region Constructors
        /// <summary>
        /// Sets both values once; the private setters keep the arguments read-only after
        /// construction.
        /// </summary>
        internal SelectionEventArgs(HostEvents.DataMapping mapping, bool selected) {
            Item = mapping;
            IsSelected = selected;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the PID associated with the event.
        /// </summary>
        public HostEvents.DataMapping Item {
            get {
                return this.item;
            }
            private set {
                this.item = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the parameter is selected.
        /// </summary>
        public bool IsSelected {
            get {
                return this.isSelected;
            }
            private set {
                this.isSelected = value;
            }
        }
        #endregion
    }
}
