/*
 * Shows fuel readings from a vehicle data connection as three numeric gauges (total, instant and
 * average) plus a pair of labels for the fuel system's open or closed loop state. BindDataSource
 * reads the unit settings, subscribes to unit, data and connection events, and loads the stored
 * total. It is also where the error banner that every handler reports to is obtained. Readings are
 * kept unconverted and converted through the current units each time they are set, so a unit
 * change can redraw all three gauges. Unit changes, status changes and gauge readings are
 * marshalled onto the UI thread through UiDispatcher.
 */
using Core;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Resources.General;
using System;

namespace Dashboard
{
    /// <summary>
    /// Digital style gauge displaying user selected fuel economy unit, and calculated short term
    /// and long term fuel economy readings. The gauge also displays the status of the open or
    /// closed loop status of the engine.
    /// </summary>
    public partial class FuelSummaryPanel : UserControl, IConfigurable
    {
        #region Private Fields

        /// <summary>
        /// Last total reading in the unconverted form received from the data source, kept like the
        /// instant and average fields so AssignUnits can convert it again after a unit change.
        /// </summary>
        private double _totalFuelEconomy;
        /// <summary>
        /// Skin from Configure. It is null until then, and AssignFuelSystemStatus recolours the
        /// status label only when it is set.
        /// </summary>
        private Skin _theme;
        /// <summary>
        /// Error banner taken from the bound context. It is null until BindDataSource runs, and
        /// HandleException writes each caught exception to it.
        /// </summary>
        private IErrorBanner _navigationController;
        private IAppContext _vehicleInformation;
        private double _instantFuelEconomy;
        private double _averageFuelEconomy;
        /// <summary>
        /// Units used by the three converters and the label builders. They start as metric defaults
        /// so the setters can convert before BindDataSource supplies the real settings.
        /// </summary>
        private Core.StorageDocument _units;
        /// <summary>
        /// Latest status. It starts at the enum's default value, which the FuelSystemStatus setter
        /// compares against to decide whether to redraw.
        /// </summary>
        private FuelSystemStatus _fuelSystemStatus;
        private System.ComponentModel.IContainer components;
        private GaugeLabel _instantFuelEconomyDisplay;
        private GaugeLabel _totalFuelEconomyDisplay;
        private TableLayoutPanel tableLayoutPanel1;
        private RoundedLabel _fuelSystemStatusDisplay;
        private RoundedLabel _fuelSystemStatus2Display;
        private GaugeLabel _averageFuelEconomyDisplay;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor: Initializes the default look of the gauge, and assigns a default value to
        /// units.
        /// </summary>
        public FuelSummaryPanel()
        {
            _units = Core.StorageDocument.CreateMetricDefaults();
            InitializeComponent();

            // The status labels start blank and stay blank until a status change reaches
            // AssignFuelSystemStatus, and the total gauge starts at zero.
            _fuelSystemStatusDisplay.Text = string.Empty;
            _fuelSystemStatus2Display.Text = string.Empty;
            _totalFuelEconomyDisplay.Value = 0;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sets the value font of the three gauges only, so the status labels keep their own font.
        /// The getter reports the average gauge's font for all three.
        /// </summary>
        public override Font Font
        {
            set
            {
                _totalFuelEconomyDisplay.Font = value;
                _instantFuelEconomyDisplay.Font = value;
                _averageFuelEconomyDisplay.Font = value;
            }
            get
            {
                return _averageFuelEconomyDisplay.Font;
            }
        }

        /// <summary>
        /// Same pattern for the gauge title font: it is written to all three gauges and read back
        /// from the average gauge.
        /// </summary>
        public Font GaugeTitleFont
        {
            get
            {
                return _averageFuelEconomyDisplay.TitleFont;
            }
            set
            {
                _totalFuelEconomyDisplay.TitleFont = value;
                _instantFuelEconomyDisplay.TitleFont = value;
                _averageFuelEconomyDisplay.TitleFont = value;
            }
        }

        #endregion

        #region Private Properties

        private FuelSystemStatus FuelSystemStatus
        {
            get
            {
                return _fuelSystemStatus;
            }
            set
            {
                // Only a real change queues a redraw, so repeated equal statuses cost no UI work.
                // A first reading equal to the starting default also leaves the labels blank.
                if (_fuelSystemStatus != value)
                {
                    _fuelSystemStatus = value;
                    // AssignFuelSystemStatus reads the field rather than taking a parameter, so
                    // the field must be updated before this call is queued.
                    global::Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(AssignFuelSystemStatus));
                }
            }
        }

        private double InstantFuelEconomy
        {
            set
            {
                // The field keeps the source value and only the display gets the converted figure,
                // so a later unit change can convert the original again.
                _instantFuelEconomy = value;
                double instantFuelEconomy = global::FuelUnits.RecordStore.ConvertFuelEconomy(value, _units);
                _instantFuelEconomyDisplay.Value = instantFuelEconomy;
            }
        }

        private double TotalFuelEconomy
        {
            set
            {
                _totalFuelEconomy = value;
                value = global::FuelUnits.RecordStore.ConvertFuelEconomy(value, _units);
                _totalFuelEconomyDisplay.Value = value;
            }
        }

        private double AverageFuelEconomy
        {
            set
            {
                _averageFuelEconomy = value;
                // Unlike the other two gauges, the average goes through ConvertFuelConsumption,
                // matching the consumption unit label that AssignUnits gives it.
                value = global::FuelUnits.RecordStore.ConvertFuelConsumption(value, _units);
                _averageFuelEconomyDisplay.Value = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Connects the gauge to the specified application context.
        /// </summary>
        /// <param name="VehicleInformation"></param>
        public void BindDataSource(IAppContext VehicleInformation)
        {
            // The error banner and units are taken before the handlers are subscribed below, so
            // both are in place when any handler first fires.
            _vehicleInformation = VehicleInformation;
            _navigationController = VehicleInformation.ErrorBanner;
            AssignUnits(VehicleInformation.Obd.GetUnits().GetUnitDocument());
            VehicleInformation.Obd.GetUnits().AddVehicleInformationChangedHandler(_vehicleInformation_VehicleInformationChanged);
            VehicleInformation.PidMonitor.AddFuelEconomyHandler(_fuelProcessor_ProcessingComplete);
            VehicleInformation.Obd.AddConnectionChangedHandler(_VehicleInformation_ConnectionChanged);
            // Loads the stored total at once, so the gauge shows a value before any new reading or
            // connection change arrives.
            TotalFuelEconomy = _vehicleInformation.DataStore.GetTotalFuelEconomy();
        }

        /// <summary>
        /// Assigns the units of the gauge and updates the titles and values shown in those units.
        /// </summary>
        /// <param name="units"></param>
        private void AssignUnits(Core.StorageDocument units)
        {
            // Stored first because the label lookups and the three setters below all read _units.
            _units = units;

            string fuelConsumptionUnitsAbbreviation = global::FuelUnits.RecordStore.GetFuelConsumptionUnitLabel(_units);
            string rateUnitsAbreviation = global::FuelUnits.RecordStore.GetFuelEconomyUnitLabel(_units);

            // The average gauge is labelled with the consumption unit. The instant and total
            // gauges share the economy unit and the same format string.
            _averageFuelEconomyDisplay.LabelText = string.Format(
                global::App.PayloadLoader.efr(), Strings.FuelText, fuelConsumptionUnitsAbbreviation);

            _instantFuelEconomyDisplay.LabelText = string.Format(
                    global::App.PayloadLoader.dtn(), Strings.InstantText, rateUnitsAbreviation);

            _totalFuelEconomyDisplay.LabelText = string.Format(
                global::App.PayloadLoader.dtn(), Strings.TotalText, rateUnitsAbreviation);

            // Re-running each setter with its stored raw value redraws the gauges in the new
            // units. For example, if _averageFuelEconomy holds 8, that 8 is converted again with
            // the new _units instead of reusing the old displayed figure.
            AverageFuelEconomy = _averageFuelEconomy;
            TotalFuelEconomy = _totalFuelEconomy;
            InstantFuelEconomy = _instantFuelEconomy;
        }

        /// <summary>
        /// Applies the passed in skin to the gauge
        /// </summary>
        /// <param name="theme"></param>
        public void Configure(Skin theme)
        {
            // The theme is kept so that AssignFuelSystemStatus can take the closed-loop gradient
            // from it. The status label is not recoloured here; it changes on the next status
            // change.
            _theme = theme;
            ThemeManager.ApplyToChildren(this, theme);
            // Set after ApplyToChildren, so the table keeps a transparent background once the
            // theme has been applied.
            tableLayoutPanel1.BackColor = Color.Transparent;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns whether the fuel system currently runs in open loop.
        /// </summary>
        private bool IsFuelSystemInOpenLoop()
        {
            // Only these three values count as open loop. ClosedLoop, ClosedLoopFault and any
            // other value are shown as closed.
            return _fuelSystemStatus == FuelSystemStatus.OpenLoopPartialRichMixture ||
                _fuelSystemStatus == FuelSystemStatus.OpenLoopPartialLeanMixture ||
                _fuelSystemStatus == FuelSystemStatus.OpenLoopInsufficientEngineTemperture;
        }

        /// <summary>
        /// Handles the exception by displaying it in the error banner
        /// </summary>
        /// <param name="exception"></param>
        private void HandleException(Exception exception)
        {

            // Requires BindDataSource to have run, since _navigationController is only set there.
            _navigationController.DisplayError(exception);

        }

        /// <summary>
        /// Runs the assignment on the UI thread and reports any failure in the error banner.
        /// </summary>
        /// <param name="assign"></param>
        private void AssignOnUi(Action assign)
        {
            // The try sits inside the queued delegate because the assignment runs later on the UI
            // thread, where the caller's own try/catch no longer applies.
            global::Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                try
                {
                    assign();
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                }
            }));
        }

        /// <summary>
        /// Reassigns the units of the gauge when the vehicle information changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="vehicleInformation"></param>
        private void _vehicleInformation_VehicleInformationChanged(object sender, Core.VehicleInformationChangedEventArgs vehicleInformation)
        {
            // Same shape as AssignOnUi: the unit document is read from the event arguments inside
            // the queued delegate, and any failure goes to the error banner.
            global::Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                try
                {
                    AssignUnits(vehicleInformation.GetUnitDocument());
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                }
            }));
        }

        /// <summary>
        /// Examines the result on ProcessingComplete events and responds appropriately for the 
        /// results it can handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _fuelProcessor_ProcessingComplete(object sender, HostEvents.DataEventArgs e)
        {
            try
            {
                // Status readings are matched against the standard fuel system status pid and cast
                // to the status response. The setter then decides whether a redraw is queued.
                if (e.GetValue().GetPid() == Core.PidCodepoint.GetStandardPids().FuelSystemStatus)
                {                    
                    FuelSystemStatus = ((Core.FuelSystemStatusResponse)e.GetValue()).GetStatus();
                }
                else if (e.GetValue().GetPid() is Core.FuelEconomyPid)
                {
                    // Fuel economy readings are told apart by comparing their pid with the three
                    // pids of the calculation built on the fuel rate pid. A FuelEconomyPid
                    // matching none of them is ignored.
                    Core.FuelEconomyCalculation fe1Result = Core.FuelEconomyCalculations.GetCalculation(Core.PidCodepoint.GetFuelRatePid());
                    if (e.GetValue().GetPid() == fe1Result.GetAverageFuelConsumption())
                    {
                        // The value is read into a local now, so the delegate queued for the UI
                        // thread uses this reading rather than touching the event later.
                        double average = ((Core.DataItem)e.GetValue()).GetValue();
                        AssignOnUi(() => AverageFuelEconomy = average);
                    }
                    else if (e.GetValue().GetPid() == fe1Result.GetInstantFuelEconomy())
                    {
                        double instant = ((Core.DataItem)e.GetValue()).GetValue();
                        AssignOnUi(() => InstantFuelEconomy = instant);
                    }
                    else if (e.GetValue().GetPid() == fe1Result.GetTotalFuelEconomy())
                    {
                        double total = ((Core.DataItem)e.GetValue()).GetValue();
                        AssignOnUi(() => TotalFuelEconomy = total);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Responds when the connection status changes 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _VehicleInformation_ConnectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads the stored total on every connection change, whatever the new connection
                // state is.
                TotalFuelEconomy = _vehicleInformation.DataStore.GetTotalFuelEconomy();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Shows the open or closed loop state and the detailed fuel system status.
        /// </summary>
        private void AssignFuelSystemStatus()
        {
            // The upper label shows the loop state. Colours change only once a theme is set;
            // without one, the existing gradient stays and only the text changes.
            if (IsFuelSystemInOpenLoop())
            {
                if (_theme != null)
                {
                    _fuelSystemStatusDisplay.BackColor1 = Color.Maroon;
                    _fuelSystemStatusDisplay.BackColor2 = Color.Red;
                }
                _fuelSystemStatusDisplay.Text = Strings.OpenText;
            }
            else
            {
                if (_theme != null)
                {
                    // Closed loop takes its gradient from the theme's middle colour, while open
                    // loop uses a fixed maroon-to-red gradient whatever the theme.
                    _fuelSystemStatusDisplay.BackColor1 = _theme.MiddleColor.Gradient.Start;
                    _fuelSystemStatusDisplay.BackColor2 = _theme.MiddleColor.Gradient.End;
                }
                _fuelSystemStatusDisplay.Text = Strings.ClosedText;
            }

            string statusText;
            // The lower label gives the detailed status. A value outside the five listed cases
            // shows an empty string while the upper label still reads closed.
            switch (_fuelSystemStatus)
            {
                case FuelSystemStatus.OpenLoopInsufficientEngineTemperture:
                    statusText = global::App.PayloadLoader.efg();
                    break;
                case FuelSystemStatus.ClosedLoop:
                    statusText = global::App.PayloadLoader.efc();
                    break;
                case FuelSystemStatus.OpenLoopPartialRichMixture:
                    statusText = global::App.PayloadLoader.efe();
                    break;
                case FuelSystemStatus.OpenLoopPartialLeanMixture:
                    statusText = global::App.PayloadLoader.eff();
                    break;
                case FuelSystemStatus.ClosedLoopFault:
                    statusText = global::App.PayloadLoader.efd();
                    break;
                default:
                    statusText = string.Empty;
                    break;
            }
            _fuelSystemStatus2Display.Text = statusText;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when managed resources are being released,
            // and the base control then disposes its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._fuelSystemStatusDisplay = new WelmeBex.Controls.RoundedLabel();
            this._fuelSystemStatus2Display = new WelmeBex.Controls.RoundedLabel();
            this._totalFuelEconomyDisplay = new GaugeLabel();
            this._instantFuelEconomyDisplay = new GaugeLabel();
            this._averageFuelEconomyDisplay = new GaugeLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33111F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel1.Controls.Add(this._averageFuelEconomyDisplay, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this._instantFuelEconomyDisplay, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._totalFuelEconomyDisplay, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._fuelSystemStatusDisplay, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this._fuelSystemStatus2Display, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(370, 101);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // _fuelSystemStatusDisplay
            // 
            this._fuelSystemStatusDisplay.AllowDesignTime = true;
            this._fuelSystemStatusDisplay.AutoSize = true;
            this._fuelSystemStatusDisplay.BackColor = System.Drawing.Color.Transparent;
            this._fuelSystemStatusDisplay.BackColor1 = System.Drawing.Color.WhiteSmoke;
            this._fuelSystemStatusDisplay.BackColor2 = System.Drawing.Color.Gainsboro;
            this._fuelSystemStatusDisplay.BorderColor = System.Drawing.Color.Black;
            this._fuelSystemStatusDisplay.BorderColor1 = System.Drawing.Color.Gray;
            this._fuelSystemStatusDisplay.BorderColor2 = System.Drawing.Color.Black;
            this._fuelSystemStatusDisplay.BorderWidth = 0;
            this._fuelSystemStatusDisplay.DisplayText = "";
            this._fuelSystemStatusDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fuelSystemStatusDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this._fuelSystemStatusDisplay.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._fuelSystemStatusDisplay.Location = new System.Drawing.Point(287, 2);
            this._fuelSystemStatusDisplay.Margin = new System.Windows.Forms.Padding(2);
            this._fuelSystemStatusDisplay.Name = "_fuelSystemStatusDisplay";
            this._fuelSystemStatusDisplay.Size = new System.Drawing.Size(81, 46);
            this._fuelSystemStatusDisplay.TabIndex = 7;
            this._fuelSystemStatusDisplay.TitleBackColor1 = System.Drawing.Color.Black;
            this._fuelSystemStatusDisplay.TitleBackColor2 = System.Drawing.Color.Gray;
            this._fuelSystemStatusDisplay.TitleColor = System.Drawing.Color.Empty;
            this._fuelSystemStatusDisplay.TitleFont = null;
            this._fuelSystemStatusDisplay.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._fuelSystemStatusDisplay.TitleText = null;
            // 
            // _fuelSystemStatus2Display
            // 
            this._fuelSystemStatus2Display.AllowDesignTime = true;
            this._fuelSystemStatus2Display.AutoSize = true;
            this._fuelSystemStatus2Display.BackColor = System.Drawing.Color.Transparent;
            this._fuelSystemStatus2Display.BackColor1 = System.Drawing.Color.WhiteSmoke;
            this._fuelSystemStatus2Display.BackColor2 = System.Drawing.Color.Gainsboro;
            this._fuelSystemStatus2Display.BorderColor = System.Drawing.Color.Black;
            this._fuelSystemStatus2Display.BorderColor1 = System.Drawing.Color.Gray;
            this._fuelSystemStatus2Display.BorderColor2 = System.Drawing.Color.Black;
            this._fuelSystemStatus2Display.BorderWidth = 0;
            this._fuelSystemStatus2Display.DisplayText = "";
            this._fuelSystemStatus2Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fuelSystemStatus2Display.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this._fuelSystemStatus2Display.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._fuelSystemStatus2Display.Location = new System.Drawing.Point(287, 52);
            this._fuelSystemStatus2Display.Margin = new System.Windows.Forms.Padding(2);
            this._fuelSystemStatus2Display.Name = "_fuelSystemStatus2Display";
            this._fuelSystemStatus2Display.Size = new System.Drawing.Size(81, 47);
            this._fuelSystemStatus2Display.TabIndex = 8;
            this._fuelSystemStatus2Display.TitleBackColor1 = System.Drawing.Color.Black;
            this._fuelSystemStatus2Display.TitleBackColor2 = System.Drawing.Color.Gray;
            this._fuelSystemStatus2Display.TitleColor = System.Drawing.Color.Empty;
            this._fuelSystemStatus2Display.TitleFont = null;
            this._fuelSystemStatus2Display.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._fuelSystemStatus2Display.TitleText = null;
            // 
            // _totalFuelEconomyDisplay
            // 
            this._totalFuelEconomyDisplay.AllowDesignTime = true;
            this._totalFuelEconomyDisplay.BackColor = System.Drawing.Color.Transparent;
            this._totalFuelEconomyDisplay.BackColor1 = System.Drawing.Color.MidnightBlue;
            this._totalFuelEconomyDisplay.BackColor2 = System.Drawing.Color.DodgerBlue;
            this._totalFuelEconomyDisplay.BorderColor = System.Drawing.Color.Black;
            this._totalFuelEconomyDisplay.BorderColor1 = System.Drawing.Color.Gray;
            this._totalFuelEconomyDisplay.BorderColor2 = System.Drawing.Color.Black;
            this._totalFuelEconomyDisplay.BorderWidth = 4;
            this._totalFuelEconomyDisplay.FillColor = System.Drawing.Color.Transparent;
            this._totalFuelEconomyDisplay.GradientStart = System.Drawing.Color.MidnightBlue;
            this._totalFuelEconomyDisplay.GradientEnd = System.Drawing.Color.DodgerBlue;
            this._totalFuelEconomyDisplay.LabelText = "";
            this._totalFuelEconomyDisplay.HeaderStartColor = System.Drawing.Color.WhiteSmoke;
            this._totalFuelEconomyDisplay.HeaderEndColor = System.Drawing.Color.Gray;
            this._totalFuelEconomyDisplay.HeaderTextColor = System.Drawing.Color.Empty;
            this._totalFuelEconomyDisplay.DisplayText = "";
            this._totalFuelEconomyDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this._totalFuelEconomyDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);
            this._totalFuelEconomyDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
            this._totalFuelEconomyDisplay.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._totalFuelEconomyDisplay.Location = new System.Drawing.Point(4, 2);
            this._totalFuelEconomyDisplay.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
            this._totalFuelEconomyDisplay.Name = "_totalFuelEconomyDisplay";
            this._totalFuelEconomyDisplay.DecimalPlaces = 1;
            this.tableLayoutPanel1.SetRowSpan(this._totalFuelEconomyDisplay, 2);
            this._totalFuelEconomyDisplay.Size = new System.Drawing.Size(87, 95);
            this._totalFuelEconomyDisplay.TabIndex = 6;
            this._totalFuelEconomyDisplay.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
            this._totalFuelEconomyDisplay.TitleBackColor2 = System.Drawing.Color.Gray;
            this._totalFuelEconomyDisplay.TitleColor = System.Drawing.Color.Empty;
            this._totalFuelEconomyDisplay.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this._totalFuelEconomyDisplay.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._totalFuelEconomyDisplay.TitleText = "";
            this._totalFuelEconomyDisplay.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // _instantFuelEconomyDisplay
            // 
            this._instantFuelEconomyDisplay.AllowDesignTime = true;
            this._instantFuelEconomyDisplay.BackColor = System.Drawing.Color.Transparent;
            this._instantFuelEconomyDisplay.BackColor1 = System.Drawing.Color.MidnightBlue;
            this._instantFuelEconomyDisplay.BackColor2 = System.Drawing.Color.DodgerBlue;
            this._instantFuelEconomyDisplay.BorderColor = System.Drawing.Color.Black;
            this._instantFuelEconomyDisplay.BorderColor1 = System.Drawing.Color.Gray;
            this._instantFuelEconomyDisplay.BorderColor2 = System.Drawing.Color.Black;
            this._instantFuelEconomyDisplay.BorderWidth = 4;
            this._instantFuelEconomyDisplay.FillColor = System.Drawing.Color.Transparent;
            this._instantFuelEconomyDisplay.GradientStart = System.Drawing.Color.MidnightBlue;
            this._instantFuelEconomyDisplay.GradientEnd = System.Drawing.Color.DodgerBlue;
            this._instantFuelEconomyDisplay.LabelText = "";
            this._instantFuelEconomyDisplay.HeaderStartColor = System.Drawing.Color.WhiteSmoke;
            this._instantFuelEconomyDisplay.HeaderEndColor = System.Drawing.Color.Gray;
            this._instantFuelEconomyDisplay.HeaderTextColor = System.Drawing.Color.Empty;
            this._instantFuelEconomyDisplay.DisplayText = "";
            this._instantFuelEconomyDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this._instantFuelEconomyDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);
            this._instantFuelEconomyDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
            this._instantFuelEconomyDisplay.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._instantFuelEconomyDisplay.Location = new System.Drawing.Point(99, 2);
            this._instantFuelEconomyDisplay.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
            this._instantFuelEconomyDisplay.Name = "_instantFuelEconomyDisplay";
            this._instantFuelEconomyDisplay.DecimalPlaces = 1;
            this.tableLayoutPanel1.SetRowSpan(this._instantFuelEconomyDisplay, 2);
            this._instantFuelEconomyDisplay.Size = new System.Drawing.Size(87, 95);
            this._instantFuelEconomyDisplay.TabIndex = 3;
            this._instantFuelEconomyDisplay.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
            this._instantFuelEconomyDisplay.TitleBackColor2 = System.Drawing.Color.Gray;
            this._instantFuelEconomyDisplay.TitleColor = System.Drawing.Color.Empty;
            this._instantFuelEconomyDisplay.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this._instantFuelEconomyDisplay.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._instantFuelEconomyDisplay.TitleText = "";
            this._instantFuelEconomyDisplay.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // _averageFuelEconomyDisplay
            // 
            this._averageFuelEconomyDisplay.AllowDesignTime = true;
            this._averageFuelEconomyDisplay.BackColor = System.Drawing.Color.Transparent;
            this._averageFuelEconomyDisplay.BackColor1 = System.Drawing.Color.MidnightBlue;
            this._averageFuelEconomyDisplay.BackColor2 = System.Drawing.Color.DodgerBlue;
            this._averageFuelEconomyDisplay.BorderColor = System.Drawing.Color.Black;
            this._averageFuelEconomyDisplay.BorderColor1 = System.Drawing.Color.Gray;
            this._averageFuelEconomyDisplay.BorderColor2 = System.Drawing.Color.Black;
            this._averageFuelEconomyDisplay.BorderWidth = 4;
            this._averageFuelEconomyDisplay.FillColor = System.Drawing.Color.Transparent;
            this._averageFuelEconomyDisplay.GradientStart = System.Drawing.Color.MidnightBlue;
            this._averageFuelEconomyDisplay.GradientEnd = System.Drawing.Color.DodgerBlue;
            this._averageFuelEconomyDisplay.LabelText = "";
            this._averageFuelEconomyDisplay.HeaderStartColor = System.Drawing.Color.WhiteSmoke;
            this._averageFuelEconomyDisplay.HeaderEndColor = System.Drawing.Color.Gray;
            this._averageFuelEconomyDisplay.HeaderTextColor = System.Drawing.Color.Empty;
            this._averageFuelEconomyDisplay.DisplayText = "";
            this._averageFuelEconomyDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this._averageFuelEconomyDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);
            this._averageFuelEconomyDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
            this._averageFuelEconomyDisplay.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._averageFuelEconomyDisplay.Location = new System.Drawing.Point(194, 2);
            this._averageFuelEconomyDisplay.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
            this._averageFuelEconomyDisplay.Name = "_averageFuelEconomyDisplay";
            this._averageFuelEconomyDisplay.DecimalPlaces = 2;
            this.tableLayoutPanel1.SetRowSpan(this._averageFuelEconomyDisplay, 2);
            this._averageFuelEconomyDisplay.Size = new System.Drawing.Size(87, 95);
            this._averageFuelEconomyDisplay.TabIndex = 9;
            this._averageFuelEconomyDisplay.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
            this._averageFuelEconomyDisplay.TitleBackColor2 = System.Drawing.Color.Gray;
            this._averageFuelEconomyDisplay.TitleColor = System.Drawing.Color.Empty;
            this._averageFuelEconomyDisplay.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this._averageFuelEconomyDisplay.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._averageFuelEconomyDisplay.TitleText = "";
            this._averageFuelEconomyDisplay.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // FuelSummaryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FuelEconomyGauge";
            this.Size = new System.Drawing.Size(370, 101);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
