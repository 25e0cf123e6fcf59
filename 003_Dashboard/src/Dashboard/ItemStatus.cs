/*
 * Holds one readiness monitor's state for display. The constructor copies the name and three flags
 * from the monitor once. The read-only properties then turn those flags into images or yes/no
 * text.
 */
namespace Dashboard
{
    public class ItemStatus
    {
        /// <summary>
        /// The monitor is queried only here, so later changes to it do not show up in this object.
        /// A null monitor throws before any property is set.
        /// </summary>
        public ItemStatus(Core.ReadinessMonitor monitor)
        {
            Name = monitor.GetName();
            IsAvailable = monitor.GetIsAvailable();
            IsComplete = monitor.GetIsComplete();
            IsContinuous = monitor.GetIsContinuous();
        }

        private string _name = "";
        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        private bool _isAvailable = false;
        public bool IsAvailable
        {
            get { return _isAvailable; }
            private set { _isAvailable = value; }
        }

        private bool _isComplete = false;
        public bool IsComplete
        {
            get { return _isComplete; }
            private set { _isComplete = value; }
        }

        private bool _isContinuous = false;
        public bool IsContinuous
        {
            get { return _isContinuous; }
            private set { _isContinuous = value; }
        }

        public System.Drawing.Image Available
        {
            // Chooses between two bitmaps by IsAvailable; Complete below uses the same pair for
            // IsComplete.
            get { return IsAvailable ? global::App.Localization.Images.BitmapImage093 : global::App.Localization.Images.BitmapImage092; }
        }
        public System.Drawing.Image Complete
        {
            get { return IsComplete ? global::App.Localization.Images.BitmapImage093 : global::App.Localization.Images.BitmapImage092; }
        }
        public string Continuous
        {
            get { return IsContinuous ? WelmeBex.Resources.General.Strings.YesText : WelmeBex.Resources.General.Strings.NoText; }
        }
    }
}
