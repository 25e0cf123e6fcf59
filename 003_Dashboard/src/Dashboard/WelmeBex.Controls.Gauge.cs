/*
 * Turns a base gauge control into a dashboard item that shows one live value and can save and
 * restore its settings. A value source bound to the catalog default is set at construction.
 * ApplyTheme then supplies the app context, and from that point preference changes and incoming
 * data reach the handlers: a matching data item sets the needle value, divided by the display
 * multiplier, and its units go into the display name. WriteXml and ReadXml store settings as child
 * elements whose names come from App.PayloadLoader. Clone copies through that XML, and Dispose
 * unsubscribes what ApplyTheme subscribed. GaugeProperties is created lazily by Layout and exposes
 * a validated subset of the settings to a property editor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dashboard
{
    partial class AnalogGauge : WelmeBex.Controls.Gauge, IDataView, IConfigurable, IThemable, IDisposable
    {
        /// <summary>
        /// Stays null until ApplyTheme runs. The ValueSource setter and Dispose test it for null to
        /// tell whether the gauge is wired to the monitor and preferences yet.
        /// </summary>
        private IAppContext appContext;
        /// <summary>
        /// Set in ApplyTheme before either handler is subscribed, so it is already assigned
        /// whenever OnDataReceived or OnPreferencesChanged calls ShowError.
        /// </summary>
        private IErrorBanner errorBanner;

        /// <summary>
        /// Created once in the constructor with this gauge as owner. The same instance is returned
        /// by Zones, edited through GaugeProperties.ZoneSettings, saved and loaded in the XML
        /// methods, and disposed in Dispose().
        /// </summary>
        private ImageBackground zones;

        /// <summary>
        /// Built on first use by Layout and then reused, so every caller of Layout edits through
        /// the same GaugeProperties object.
        /// </summary>
        private ControlGeometryBase propertyProvider;
        /// <summary>
        /// Set in the constructor and replaced through ValueSource. ReadXml swaps a null result for
        /// the catalog default.
        /// </summary>
        private HostEvents.DataMapping valueSource;
        /// <summary>
        /// Disposed by Dispose(bool) when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Forwards false to the flag constructor. Clone builds its copy through this constructor.
        /// </summary>
        public AnalogGauge() :
            this(false)
        {
        }

        /// <summary>
        /// The flag goes unchanged to the base gauge constructor.
        /// </summary>
        public AnalogGauge(bool flag) :
            base(flag)
        {
            // Assigned before InitializeComponent, so a value source exists even if ReadXml never
            // runs. The field is written directly rather than through ValueSource because
            // appContext is still null here.
            this.valueSource = new HostEvents.BoundValueSource(Core.PidCodepoint.GetCatalog().Default);

            // Sets the default 280 by 280 size and font-based autoscaling.
            InitializeComponent();

            // The zone background is created after InitializeComponent, once the control's initial
            // size is set.
            this.zones = new ImageBackground(this, false);
        }

        /// <summary>
        /// Sends an exception to the banner supplied by ApplyTheme. The event handlers use it
        /// instead of letting the exception escape to the code that raised the event.
        /// </summary>
        private void ShowError(Exception ex)
        {
            this.errorBanner.DisplayError(ex);
        }

        /// <summary>
        /// Appends the multiplier to the name when it is not 1. For example, "rpm" with multiplier
        /// 1000 gives "rpmx1000", and with multiplier 1 it stays "rpm". string.Format uses the
        /// current culture, so a multiplier of 0.5 may appear as "0.5" or "0,5".
        /// </summary>
        private void UpdateDisplayName(string name)
        {
            if (this.DigitalDisplayMultiplier != 1)
            {
                this.DisplayName = string.Format("{0}x{1}", name, DigitalDisplayMultiplier);
            }
            else
            {
                this.DisplayName = name;
            }
        }

        /// <summary>
        /// Asks the value source for its units in the unit system from the current preferences.
        /// This dereferences appContext, so it must only run after ApplyTheme.
        /// </summary>
        private void UpdateDisplayName()
        {
            this.UpdateDisplayName(this.valueSource.GetUnits(this.appContext.Obd.GetPreferences().GetUnitSystem()));
        }

        /// <summary>
        /// The copy is made with the parameterless constructor and gets its settings through
        /// FontTextConverter.CopyViaXml. Size is copied separately because WriteXml does not store
        /// it. The copy is not subscribed to anything until its own ApplyTheme is called.
        /// </summary>
        public IDataView Clone()
        {
            AnalogGauge copy = new AnalogGauge();

            FontTextConverter.CopyViaXml(this, copy);

            copy.Size = this.Size;

            return copy;
        }

        #region "Events"

        /// <summary>
        /// Called by GaugeProperties.DigitalMultiplier after the multiplier changes, so the "x"
        /// suffix in the display name follows the new value right away instead of waiting for the
        /// next data item.
        /// </summary>
        internal void NotifyMultiplierChanged()
        {
            this.UpdateDisplayName();
        }

        #endregion

        #region "Properties"
        /// <summary>
        /// Only after ApplyTheme has run does setting this refresh the display name and call
        /// PidMonitor.RefreshRequests. Before that, for example while ReadXml runs on an unthemed
        /// gauge, only the field changes, and ApplyTheme updates the name later.
        /// </summary>
        public HostEvents.DataMapping ValueSource
        {
            get { return this.valueSource; }

            set
            {
                valueSource = value;
                if (this.appContext != null)
                {
                    this.UpdateDisplayName();
                    this.appContext.PidMonitor.RefreshRequests();
                }
            }
        }

        /// <summary>
        /// Read-only: the gauge keeps one zone background for its whole life, and callers change
        /// its contents rather than replacing it.
        /// </summary>
        public ImageBackground Zones
        {
            get { return this.zones; }
        }

        /// <summary>
        /// Only a BoundValueSource is handled here. Any other kind of DataMapping leaves the gauge
        /// untouched, and so does an event whose value is not a Core.DataItem or whose PID does not
        /// match the bound one. For a match with value 3000, multiplier 1000 and units "rpm",
        /// CurrentValue becomes 3 and the name becomes "rpmx1000". The units here come from the
        /// item itself, not from the preferences lookup that UpdateDisplayName() uses.
        /// </summary>
        private void OnDataReceived(Object sender, HostEvents.DataEventArgs args)
        {
            try
            {
                if (this.valueSource is HostEvents.BoundValueSource)
                {
                    Core.DataItem item = args.GetValue() as Core.DataItem;

                    if (item != null && item.GetPid().Matches(((HostEvents.BoundValueSource)this.valueSource).GetPid()))
                    {
                        this.CurrentValue = item.GetValue() / this.DigitalDisplayMultiplier;
                        this.UpdateDisplayName(item.GetUnits());
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// A preference change can switch the unit system, so the units and name are recomputed
        /// from the value source.
        /// </summary>
        private void OnPreferencesChanged(Object sender, Core.PreferencesChangedEventArgs args)
        {
            try
            {
                this.UpdateDisplayName();
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// A fixed resource string that does not depend on the bound value.
        /// </summary>
        public string Heading
        {
            get { return WelmeBex.Resources.CustomDashboard.Strings.ItemName_Gauge; }
        }

        /// <summary>
        /// Fills the format string read from App.PayloadLoader, with the heading as argument 0 and
        /// the value source's text as argument 1.
        /// </summary>
        public string Caption
        {
            get
            {
                return string.Format(App.PayloadLoader.ReadDisplayTextFormat(), this.Heading, this.valueSource.ToString());
            }
        }

        /// <summary>
        /// Must run before the gauge receives data. It supplies the error banner and app context
        /// that the handlers rely on and Dispose unsubscribes from.
        /// </summary>
        public void ApplyTheme(IAppContext context)
        {
            // The banner and context are stored before anything else, so UpdateDisplayName and the
            // handlers find them set.
            this.errorBanner = context.ErrorBanner;
            this.appContext = context;

            // This runs before the subscriptions, so if it throws, the gauge is left with the
            // context stored but no handlers attached.
            this.UpdateDisplayName();

            // Each call adds one more subscription to each event, and Dispose removes one of each,
            // so this is expected to run once per gauge.
            this.appContext.Obd.GetPreferences().PreferencesChanged += new EventHandler<Core.PreferencesChangedEventArgs>(this.OnPreferencesChanged);
            this.appContext.PidMonitor.DataReceived += new EventHandler<HostEvents.DataEventArgs>(this.OnDataReceived);
        }

        /// <summary>
        /// New delegates built from the same instance and method compare equal to the ones added in
        /// ApplyTheme, so the -= lines remove those subscriptions. The null check skips
        /// unsubscribing for a gauge that was never themed. base.Dispose() ends in the virtual
        /// Dispose(bool) below, which also releases components.
        /// </summary>
        public void Dispose()
        {
            if (this.appContext != null)
            {
                this.appContext.Obd.GetPreferences().PreferencesChanged -= new EventHandler<Core.PreferencesChangedEventArgs>(this.OnPreferencesChanged);
                this.appContext.PidMonitor.DataReceived -= new EventHandler<HostEvents.DataEventArgs>(this.OnDataReceived);
            }

            this.zones.Dispose();

            base.Dispose();
        }

        #endregion

        #region "XML"

        /// <summary>
        /// Writes one child element per setting in a fixed order, with every number converted using
        /// the given culture. ReadXml must get the same culture, because a value such as 0.5 may be
        /// written as "0,5" in some cultures. The value source and the zones write their own nested
        /// content inside their elements. Size is not written, which is why Clone copies it
        /// separately. ReadXml also accepts a parameter element, but this method never writes one.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture)
        {
            writer.WriteStartElement(App.PayloadLoader.ReadValueSourceKey());
            HostEvents.DataMapping.WriteXml(this.valueSource, writer, culture);
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadMinValueKey());
            writer.WriteString(this.MinValue.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadMaxValueKey());
            writer.WriteString(this.MaxValue.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText5396Len34());
            writer.WriteString(this.RedLineStartValue.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText39554Len48());
            writer.WriteString(this.DigitalDisplayMultiplier.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText43748Len46());
            writer.WriteString(this.NumberOfDecimalsDisplay.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText38674Len26());
            writer.WriteString(this.NumberOfTicks.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText38258Len36());
            writer.WriteString(this.NumberOfMinorTicks.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadFontKey());
            writer.WriteString(FontTextConverter.FontToString(this.Font, culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText37492Len20());
            writer.WriteString(FontTextConverter.FontToString(this.NumberFont, culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText36766Len20());
            writer.WriteString(this.StartAngle.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText35934Len20());
            writer.WriteString(this.SweepAngle.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText504Len10());
            // The bottom label is written as raw text with no culture conversion, matching the
            // plain InnerText read in ReadXml.
            writer.WriteString(this.BottomLabel);
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText41886Len22());
            writer.WriteString(this.BorderWidth.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText35300Len20());
            writer.WriteString(this.TickLength.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText34892Len30());
            this.zones.WriteXml(writer, culture);
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText34250Len18());
            // Boolean.ToString ignores the culture and always gives "True" or "False", which
            // Boolean.Parse in ReadXml accepts.
            writer.WriteString(this.ShowTicks.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText33864Len18());
            writer.WriteString(this.ShowValue.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText33584Len18());
            writer.WriteString(this.ShowName.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText33120Len12());
            writer.WriteString(this.Square.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(App.PayloadLoader.ReadText32670Len30());
            writer.WriteString(this.RefreshInterval.ToString(culture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Matches each child element's name against the PayloadLoader keys. Unknown elements are
        /// ignored, a missing element keeps the current value, element order does not matter, and
        /// for a duplicate the last one wins. A value that fails to parse throws, which stops the
        /// loop and keeps every setting assigned before it. Values are assigned to the gauge
        /// directly, so the range checks in GaugeProperties do not apply to loaded settings.
        /// </summary>
        public void ReadXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture)
        {
            foreach (System.Xml.XmlNode child in node)
            {
                string name = child.Name;

                if (name == App.PayloadLoader.ReadMinValueKey())
                {
                    this.MinValue = Int32.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadMaxValueKey())
                {
                    this.MaxValue = Int32.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText5396Len34())
                {
                    this.RedLineStartValue = Single.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText39554Len48())
                {
                    this.DigitalDisplayMultiplier = Double.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText43748Len46())
                {
                    this.NumberOfDecimalsDisplay = Int32.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText38674Len26())
                {
                    this.NumberOfTicks = Int32.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText38258Len36())
                {
                    this.NumberOfMinorTicks = Int32.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadFontKey())
                {
                    this.Font = FontTextConverter.FontFromString(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText37492Len20())
                {
                    this.NumberFont = FontTextConverter.FontFromString(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText36766Len20())
                {
                    this.StartAngle = Single.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText35934Len20())
                {
                    this.SweepAngle = Single.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText504Len10())
                {
                    this.BottomLabel = child.InnerText;
                }
                else if (name == App.PayloadLoader.ReadText41886Len22())
                {
                    this.BorderWidth = Int32.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText35300Len20())
                {
                    this.TickLength = Int32.Parse(child.InnerText, culture);
                }
                else if (name == App.PayloadLoader.ReadText34892Len30())
                {
                    // The zone background receives the whole element and reads its nested content
                    // itself.
                    this.zones.LoadXml(child);
                }
                else if (name == App.PayloadLoader.ReadText34250Len18())
                {
                    this.ShowTicks = Boolean.Parse(child.InnerText);
                }
                else if (name == App.PayloadLoader.ReadText33864Len18())
                {
                    this.ShowValue = Boolean.Parse(child.InnerText);
                }
                else if (name == App.PayloadLoader.ReadText33584Len18())
                {
                    this.ShowName = Boolean.Parse(child.InnerText);
                }
                else if (name == App.PayloadLoader.ReadText33120Len12())
                {
                    this.Square = Boolean.Parse(child.InnerText);
                }
                else if (name == App.PayloadLoader.ReadText32670Len30())
                {
                    this.RefreshInterval = Int32.Parse(child.InnerText, culture);
                }
            }

            // The value source is resolved after the loop, not inside it. XmlNode's indexer
            // returns the first child element with that name, or null. A parameter element takes
            // priority and is wrapped in a BoundValueSource. Otherwise the value source element is
            // handed to DataMapping.ReadXml.
            if (node[App.PayloadLoader.ReadParameterKey()] != null)
            {
                // Assigned through the ValueSource property, so on a gauge that is already themed
                // this also updates the name and refreshes the monitor's requests.
                this.ValueSource = new HostEvents.BoundValueSource(Core.PidCodepoint.FromXml(node[App.PayloadLoader.ReadParameterKey()], culture));
            }
            else
            {
                this.ValueSource = HostEvents.DataMapping.ReadXml(node[App.PayloadLoader.ReadValueSourceKey()], culture);
            }

            // A null result from DataMapping.ReadXml falls back to the same catalog default the
            // constructor uses.
            if (this.ValueSource == null)
            {
                this.ValueSource = new HostEvents.BoundValueSource(Core.PidCodepoint.GetCatalog().Default);
            }
        }

        #endregion

        /// <summary>
        /// The gauge is its own control, so the host places this instance directly.
        /// </summary>
        public Control Panel { get { return this; } }

        /// <summary>
        /// Created on first access and cached in propertyProvider, so later calls return the same
        /// object.
        /// </summary>
        public ControlGeometryBase Layout
        {
            get
            {
                if (this.propertyProvider == null)
                {
                    this.propertyProvider = new GaugeProperties(this);
                }
                return this.propertyProvider;
            }
        }

        /// <summary>
        /// Only the skin's EndColor is passed on; ThemeManager.ApplyToGauge applies it to this
        /// gauge.
        /// </summary>
        public void Configure(Skin poList)
        {
            ThemeManager.ApplyToGauge(this, poList.EndColor);
        }

        #region "Form Designer Methods"

        /// <summary>
        /// Runs for both Dispose paths: base.Dispose() from the public Dispose calls it with
        /// disposing set to true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout(false) group the size and scaling changes into one layout
        /// pass without forcing an immediate layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(280, 280);

            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Exposes the gauge's settings to a property editor. The attributes take integer resource keys
    /// that select the localized description, display name and category of each property. Each
    /// validating setter throws an Exception with a localized message and leaves the gauge
    /// unchanged when it rejects a value. The getters and setters read and write the owning gauge
    /// directly, so this object holds no values of its own.
    /// </summary>
    public class GaugeProperties : LoggablePropertyGroup
    {
        private AnalogGauge gauge;

        internal GaugeProperties(AnalogGauge owner) :
            base(owner)
        {
            // The owner goes to the LoggablePropertyGroup base and is also kept here, typed as
            // AnalogGauge for the property accessors.
            this.gauge = owner;
        }

        #region "Properties"

        /// <summary>
        ///  Minimum value of the gauge
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)19)]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(52))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(2))]
        public int MinimumValue
        {
            get { return this.gauge.MinValue; }
            set
            {
                // Equal values are allowed. With a maximum of 100, a minimum of 100 is accepted
                // and 101 throws. The check uses the current maximum, so to move a range from
                // 0..100 to 200..300, set the maximum before the minimum.
                if (value > this.gauge.MaxValue)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_MinMustBeLessThanMax);
                }
                this.gauge.MinValue = value;
            }
        }

        /// <summary>
        ///  Maximum value of the gauge
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(18))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(51))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(2))]
        public int MaximumValue
        {
            get { return this.gauge.MaxValue; }

            set
            {
                // The mirror of the minimum check: a value equal to the minimum is allowed. To
                // move a range downward, set the minimum first.
                if (value < this.gauge.MinValue)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_MaxMustBeGreaterThanMin);
                }
                this.gauge.MaxValue = value;
            }
        }

        /// <summary>
        /// No validation here, so a red-line start outside the minimum-to-maximum range is
        /// accepted. DefaultValue only tells the editor which value counts as default; it does not
        /// set one.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(26))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(59))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(2))]
        public float RedLineStart
        {
            get { return this.gauge.RedLineStartValue; }

            set { this.gauge.RedLineStartValue = value; }
        }

        /// <summary>
        ///  Multiply by this value for display
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(9))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(42))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(2))]
        public double DigitalMultiplier
        {
            get { return this.gauge.DigitalDisplayMultiplier; }

            set
            {
                // OnDataReceived divides by this value, so exactly zero is rejected. Any other
                // value is accepted, including negative and very small numbers.
                if (value == 0)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_CannotBeZero);
                }

                this.gauge.DigitalDisplayMultiplier = value;

                // Called after the new multiplier is stored so the display name's suffix uses it.
                // This reaches UpdateDisplayName, which needs the gauge to have been themed.
                this.gauge.NotifyMultiplierChanged();
            }
        }

        /// <summary>
        ///  How many decimal places to round to on the digital display
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(20))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(54))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(2))]
        public int DecimalPlaces
        {
            get { return this.gauge.NumberOfDecimalsDisplay; }

            set
            {
                // Zero is allowed and means no decimal places; only negative counts are rejected.
                if (value < 0)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_ValueMustBeGreaterOrEqualToZero);
                }

                this.gauge.NumberOfDecimalsDisplay = value;
            }
        }

        /// <summary>
        ///  Number of ticks to put on the gauge
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(21))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(55))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(7))]
        public int TickCount
        {
            get { return this.gauge.NumberOfTicks; }

            set
            {
                // At least four major ticks are required: 4 is accepted and 3 throws.
                if (value < 4)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_ValueMustBeGreaterThanThree);
                }

                this.gauge.NumberOfTicks = value;
            }
        }

        /// <summary>
        ///  Number of minor ticks
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(22))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(56))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(7))]
        public int MinorTickCount
        {
            get { return this.gauge.NumberOfMinorTicks; }

            set
            {
                // At least one minor tick is required; 0 throws.
                if (value < 1)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_ValueMustBeGreaterThanZero);
                }

                this.gauge.NumberOfMinorTicks = value;
            }
        }

        /// <summary>
        ///  Length of ticks
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(39))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(72))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(7))]
        public int TickLength
        {
            get { return this.gauge.TickLength; }

            set
            {
                // Zero or negative lengths are rejected; 1 is the smallest accepted length.
                if (value < 1)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_ValueMustBeGreaterThanZero);
                }

                this.gauge.TickLength = value;
            }
        }

        /// <summary>
        ///  Font for digital display
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(13))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(46))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(0))]
        public System.Drawing.Font LabelFont
        {
            get { return this.gauge.Font; }

            set
            {
                this.gauge.Font = value;
                // Invalidate requests a repaint so the new font shows without waiting for other
                // changes.
                this.gauge.Invalidate();
            }
        }

        /// <summary>
        ///  Font for numbers around the gauge
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(13))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(53))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(0))]
        public System.Drawing.Font NumberFont
        {
            get { return this.gauge.NumberFont; }

            set
            {
                this.gauge.NumberFont = value;
                // Requests a repaint for the same reason as LabelFont.
                this.gauge.Invalidate();
            }
        }

        /// <summary>
        ///  The angle the gauge sweeps
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(35))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(68))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(6))]
        public float SweepAngle
        {
            get { return this.gauge.SweepAngle; }

            // Passed through unchecked; any float reaches the gauge.
            set { this.gauge.SweepAngle = value; }
        }

        /// <summary>
        ///  The angle where the gauge will start
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(34))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(67))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(6))]
        public float StartAngle
        {
            get { return this.gauge.StartAngle; }

            // Passed through unchecked, like SweepAngle.
            set { this.gauge.StartAngle = value; }
        }

        /// <summary>
        ///  The label displayed at the bottom of the gauge
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(10))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(43))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(0))]
        public string BottomLabel
        {
            get { return this.gauge.BottomLabel; }

            // Any string is accepted, and it is saved as raw text by WriteXml.
            set { this.gauge.BottomLabel = value; }
        }

        /// <summary>
        /// Specifies the interval before the gauge is refreshed.
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(27))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(60))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)0)]
        [System.ComponentModel.DefaultValue(50)]
        public int RefreshInterval
        {
            get { return this.gauge.RefreshInterval; }

            set
            {
                // Negative intervals are rejected and zero is allowed. DefaultValue(50) only marks
                // the editor's default and does not assign it.
                if (value < 0)
                {
                    throw new Exception(WelmeBex.Resources.General.Strings.InvalidValueText);
                }

                this.gauge.RefreshInterval = value;
            }
        }

        /// <summary>
        ///  Width of the outline
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(8))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(41))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(0))]
        public int BorderWidth
        {
            get { return this.gauge.BorderWidth; }

            set
            {
                // The outline must be at least 1 wide; 0 throws.
                if (value < 1)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_ValueMustBeGreaterThanZero);
                }
                this.gauge.BorderWidth = value;
            }
        }

        /// <summary>
        /// Read-only at the reference level: ImageItemEditor and ImageItemConverter edit the
        /// gauge's single ImageBackground in place, so changes take effect on the gauge without a
        /// setter.
        /// </summary>
        [System.ComponentModel.Editor(typeof(ImageItemEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ImageItemConverter))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(15))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(40))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(4))]
        public ImageBackground ZoneSettings
        {
            get { return this.gauge.Zones; }
        }

        /// <summary>
        /// Select whether ticks are shown
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(29))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(62))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)7)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowTicks
        {
            // A plain pass-through; DefaultValue(true) only tells the editor what counts as the
            // default.
            get { return this.gauge.ShowTicks; }

            set { this.gauge.ShowTicks = value; }
        }

        /// <summary>
        /// Select whether value (number) is shown
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(31))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(64))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)2)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowValue
        {
            // A plain pass-through, like ShowTicks, stored by WriteXml and restored by ReadXml.
            get { return this.gauge.ShowValue; }

            set { this.gauge.ShowValue = value; }
        }

        /// <summary>
        /// Select whether name is shown
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(30))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(63))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)2)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowName
        {
            // Unlike the other show flags, this one is marked with a default of false.
            get { return this.gauge.ShowName; }

            set { this.gauge.ShowName = value; }
        }

        /// <summary>
        /// Select whether to use an exactly square image
        /// </summary>
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDescriptionAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(33))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulDisplayNameAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)(66))]
        [WelmeBex.Resources.CustomDashboard.CustomDashboardResourcefulCategoryAttribute((WelmeBex.Resources.CustomDashboard.StringsKeys)0)]
        [System.ComponentModel.DefaultValue(true)]
        public bool SquareShape
        {
            // Maps to the gauge's Square setting, which is saved and loaded under its own XML
            // element.
            get { return this.gauge.Square; }

            set { this.gauge.Square = value; }
        }

        #endregion
    }
}
