using System;
using System.Drawing;
using System.Windows.Forms;
using Core;
using WelmeBex.Resources.General;

namespace Dashboard
{
    /// <summary>
    /// A panel that shows the trip meter.
    /// </summary>
    public class TripMeterPanel : UserControl
    {
    
        private readonly GaugeLabel _tripDisplay = new GaugeLabel();
        private IAppContext _context;
        private double _tripStart = double.NaN;
        private double _trip;

        public TripMeterPanel()
        {
            _tripDisplay.Dock = DockStyle.Fill;
            _tripDisplay.DecimalPlaces = 1;
            _tripDisplay.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            _tripDisplay.TitleFont = new Font("Microsoft Sans Serif", 12F);
            _tripDisplay.Value = 0;
            Controls.Add(_tripDisplay);
        }

        /// <summary>
        /// The font of the trip display's title.
        /// </summary>
        public Font TitleFont
        {
            get { return _tripDisplay.TitleFont; }
            set { _tripDisplay.TitleFont = value; }
        }

        public override Font Font
        {
            get { return _tripDisplay.Font; }
            set { _tripDisplay.Font = value; }
        }

        /// <summary>
        /// Shows the distance travelled since binding: the trip PID's readings (distance since
        /// the codes were cleared) less the first one, in the distance unit of the vehicle's units.
        /// </summary>
        public void Bind(IAppContext context)
        {
            _context = context;
            ShowTrip();
            context.PidMonitor.AddDataHandler(OnDataReceived);
            context.Obd.AddUnitSystemChanged((sender, e) => global::Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(ShowTrip)));
        }

        public void Configure(Skin skin)
        {
            ThemeManager.ApplyToChildren(this, skin);
        }

        private void OnDataReceived(object sender, HostEvents.DataEventArgs e)
        {
            DataItem item = e.Item as DataItem;
            if (item == null || !item.GetPid().Matches(PidCodepoint.GetCatalog().TripData))
            {
                return;
            }
            if (double.IsNaN(_tripStart) || item.GetValue() < _tripStart)
            {
                // The first reading starts the trip; a lower one means the codes were cleared.
                _tripStart = item.GetValue();
            }
            _trip = item.GetValue() - _tripStart;
            global::Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(ShowTrip));
        }

        private void ShowTrip()
        {
            try
            {
                DataItem trip = new DataItem(PidCodepoint.GetCatalog().TripData, _trip);
                StorageDocument units = _context != null ? _context.Obd.GetUnitDocument() : StorageDocument.CreateMetricDefaults();
                _tripDisplay.LabelText = string.Format("{0} ({1})", Strings.TripText, trip.GetUnitLabel(units));
                _tripDisplay.Value = trip.GetValue(units);
            }
            catch (Exception ex)
            {
                if (_context == null)
                    throw;
                _context.ErrorBanner.DisplayError(ex);
            }
        }
    }
}
