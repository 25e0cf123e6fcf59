/*
 * Holds the sample-time and time-window steppers above an embedded PID selection control, and
 * reports their values to callers. Load must run before the panel is used. It stores the context,
 * binds the selection control to it, and sets both steppers to the given values with a short
 * seconds unit. TimeWindow and SampleTime then read whatever the steppers currently hold.
 */
using System.Windows.Forms;

using Dashboard;
using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace PidSelection
{
    public partial class PlotConfigurationPanel : UserControl, IHasDisplayOptions, IApplyResources
    {
        private IAppContext m_context;

        public PlotConfigurationPanel()
        {
            InitializeComponent();
            ApplyResourceStrings();
        }

        internal double TimeWindow
        {
            get { return XMax.Value; }
        }

        internal double SampleTime
        {
            get { return SampleTimeFormattedTextBox.Value; }
        }

        internal PidSelectionControl Plot
        {
            get { return plotControl; }
        }

        internal void Load(IAppContext context, double sampleTime, double timeWindow)
        {
            m_context = context;
            plotControl.BindContext(m_context, null);
            SampleTimeFormattedTextBox.Value = sampleTime;
            // Unit is set after Value, so the designer's "s" is replaced by the localized
            // short-seconds string.
            SampleTimeFormattedTextBox.Unit = WelmeBex.Resources.Units.Strings.SecondsShort;
            XMax.Value = timeWindow;
            XMax.Unit = WelmeBex.Resources.Units.Strings.SecondsShort;
        }

        public void ApplyResourceStrings()
        {
            SampleTimeLabel.Text = Strings.SampleTimeText;
            TimeWindowLabel.Text = Strings.TimeWindowText;
        }

        public System.Drawing.Icon Icon
        {
            // No icon is supplied to the display-options host.
            get { return null; }
        }

        public string TitleText
        {
            get { return Strings.PlotConfigurationCaption; }
        }
    }
}
