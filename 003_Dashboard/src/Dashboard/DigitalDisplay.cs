/*
 * DigitalDisplayWidget is a label-style gauge that shows one live value from a DataMapping, with a
 * caption built from an optional name and the mapping's name. It does nothing live until
 * ApplyTheme stores the application context and subscribes to unit changes and PID updates; after
 * that the update handler copies matching values into Value and rebuilds the label. WriteXml and
 * ReadXml keep the mapping, name, decimals, fonts and border width. ReadXml chooses the kind of
 * mapping from which child element is present and falls back to the catalog default.
 * DigitalDisplayProperties exposes the editable settings to a property grid and rejects negative
 * numbers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Resources.CustomDashboard;
using App;
using Core;
using HostEvents;

namespace Dashboard
{
    internal class DigitalDisplayWidget : GaugeLabel, IDataView, IConfigurable, IThemable, IDisposable
    {
        /// <summary>
        /// Null until ApplyTheme, and the null checks below rely on that.
        /// </summary>
        private IAppContext mOwner;
        /// <summary>
        /// Set in ApplyTheme before any handler is subscribed, so LogError has a banner whenever a
        /// handler can run.
        /// </summary>
        private IErrorBanner mParent;
        private String mTextName;
        /// <summary>
        /// Starts as a BoundValueSource over the catalog default, so Caption and WriteXml have a
        /// mapping before ReadXml runs.
        /// </summary>
        private DataMapping m_PID;
        /// <summary>
        /// Created on first read of Layout and reused after that.
        /// </summary>
        private ControlGeometryBase mPropertyEditorSource;
        private IContainer components;

        public DigitalDisplayWidget()
        {
            mTextName = string.Empty;
            m_PID = new BoundValueSource(PidCodepoint.GetCatalog().Default);
            this.InitializeComponent();
        }

        private void LogError(Exception ex)
        {
            mParent.DisplayError(ex);
        }
     
        /// <summary>
        /// For a StatisticValueSource with a known statistic, mTextName is replaced by that
        /// statistic's resource text; any other source keeps the name the user set. The label is
        /// strName alone when mTextName is empty; otherwise ReadNameFormat receives mTextName as
        /// argument 0 and strName as argument 1. Example: a Total statistic named X gives the Total
        /// text formatted with X.
        /// </summary>
        private void ConcatenateTextName(String strName)
        {
            StatisticValueSource statSource = m_PID as StatisticValueSource;
            if (statSource != null)
            {
                switch (statSource.GetStatistic())
                {
                    case StatisticType.Fuel_Rate:
                        mTextName = WelmeBex.Resources.General.Strings.FuelRateText;
                        break;
                    case StatisticType.Instant:
                        mTextName = WelmeBex.Resources.General.Strings.InstantText;
                        break;
                    case StatisticType.Total:
                        mTextName = WelmeBex.Resources.General.Strings.TotalText;
                        break;
                    default:
                        break;
                }
            }
            if (String.IsNullOrEmpty(mTextName))
            {
                LabelText = strName;
            }
            else
            {
                LabelText = String.Format(PayloadLoader.ReadNameFormat(), mTextName, strName);
            }
        }

        private void UpdateDisplayText()
        {
            // Does nothing before ApplyTheme; the metric flag chooses which name variant the
            // mapping returns.
            if (this.mOwner != null && m_PID != null)
            {
                ConcatenateTextName(m_PID.Name(this.mOwner.Obd.GetUnitSettings().IsMetric()));
            }
        }

        public IDataView Clone()
        {
            // The widget's XML holds no size, so the size is copied separately after CopyViaXml.
            Control cdcl = new DigitalDisplayWidget();
            FontTextConverter.CopyViaXml(this, (IDataView)cdcl);
            cdcl.Size = this.Size;
            return (IDataView)cdcl;
        }

        public DataMapping Pid
        {
            get { return m_PID; }
            set
            {
                m_PID = value;
                UpdateDisplayText();
                // Before ApplyTheme there is no monitor; once attached, the new PID is read at once.
                if (this.mOwner != null)
                {
                    this.mOwner.PidMonitor.UpdateSubscriptions();
                }
            }
        }

        public String Name
        {
            get { return mTextName; }
            // Rebuilds the label at once, which only has an effect once a context is attached.
            set { mTextName = value; UpdateDisplayText(); }
        }

        /// <summary>
        /// Receives every update the monitor publishes. Only a BoundValueSource reacts, and only to
        /// items whose PID matches its own; statistic sources ignore these events. Errors go to the
        /// error banner rather than back into the monitor.
        /// </summary>
        private void pIDUpdatedEvent_handler(object sender, DataEventArgs args)
        {
            try
            {
                if (m_PID is BoundValueSource)
                {
                    DataItem dataItem = args.GetValue() as DataItem;
                    if (dataItem != null && dataItem.GetPid().Matches(((BoundValueSource)m_PID).GetPid()))
                    {
                        Value = dataItem.GetValue();
                        // The label takes its name from the incoming item, not from the mapping.
                        ConcatenateTextName(dataItem.GetName());
                    }
                }
            }
            catch(Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the label so the name follows the new unit system.
        /// </summary>
        private void m_Owner_UnitTypeConversionEvent(object sender, IsMetricChangedEventArgs e)
        {
            try
            {
                UpdateDisplayText();
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        public String Heading
        {
            get { return WelmeBex.Resources.CustomDashboard.Strings.ItemName_DigitalDisplay; }
        }

        public String Caption
        {
            get
            {
                // Uses the same two-argument format as the label, with Heading first and the
                // mapping's text second.
                return String.Format(PayloadLoader.ReadNameFormat(), Heading, m_PID.ToString());
            }
        }

        /// <summary>
        /// Stores the banner and context before subscribing, so a handler that fires right away can
        /// log errors and read the unit setting.
        /// </summary>
        public void ApplyTheme(IAppContext context)
        {
            mParent = context.ErrorBanner;
            this.mOwner = context;
            UpdateDisplayText();
            this.mOwner.Obd.GetUnitSettings().IsMetricChanged += new EventHandler<IsMetricChangedEventArgs>(m_Owner_UnitTypeConversionEvent);
            this.mOwner.PidMonitor.PIDUpdated += new EventHandler<DataEventArgs>(pIDUpdatedEvent_handler);
        }

        /// <summary>
        /// Hides Component.Dispose, so it only runs when the caller's static type is
        /// DigitalDisplayWidget. base.Dispose() then reaches Dispose(bool) below, which removes the
        /// same handlers again.
        /// </summary>
        public new void Dispose()
        {
            if (this.mOwner != null)
            {
                this.mOwner.Obd.GetUnitSettings().IsMetricChanged -= new EventHandler<IsMetricChangedEventArgs>(m_Owner_UnitTypeConversionEvent);
                this.mOwner.PidMonitor.PIDUpdated -= new EventHandler<DataEventArgs>(pIDUpdatedEvent_handler);
            }
            base.Dispose();
        }

        /// <summary>
        /// Writes six child elements in a fixed order; numbers and fonts are formatted with C, and
        /// the mapping is written under the ReadPidKey element.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter wr, System.Globalization.CultureInfo C)
        {
            wr.WriteStartElement(PayloadLoader.ReadPidKey());
            DataMapping.WriteXml(m_PID, wr, C);
            wr.WriteEndElement();

            wr.WriteStartElement(PayloadLoader.ReadText44512Len22());
            wr.WriteString(mTextName);
            wr.WriteEndElement();

            wr.WriteStartElement(PayloadLoader.ReadText43748Len46());
            wr.WriteString(DecimalPlaces.ToString(C));
            wr.WriteEndElement();

            wr.WriteStartElement(PayloadLoader.ReadFontKey());
            wr.WriteString(FontTextConverter.FontToString(this.Font, C));
            wr.WriteEndElement();

            wr.WriteStartElement(PayloadLoader.ReadTitleFontKey());
            wr.WriteString(FontTextConverter.FontToString(base.TitleFont, C));
            wr.WriteEndElement();

            wr.WriteStartElement(PayloadLoader.ReadText41886Len22());
            wr.WriteString(base.BorderWidth.ToString(C));
            wr.WriteEndElement();
        }

        /// <summary>
        /// The simple settings are matched by element name in any order, and unknown children are
        /// ignored. Setting mTextName directly does not rebuild the label; that happens when the
        /// Pid setter runs below.
        /// </summary>
        public void ReadXml(System.Xml.XmlNode N, System.Globalization.CultureInfo C)
        {
            foreach (System.Xml.XmlNode chldN in N)
            {
                String strXMLNodeName = chldN.Name;
                if (strXMLNodeName == PayloadLoader.ReadText44512Len22())
                {
                    mTextName = chldN.InnerText;
                }
                else if (strXMLNodeName == PayloadLoader.ReadText43748Len46())
                {
                    // Parsed with C, the same culture WriteXml used.
                    DecimalPlaces = int.Parse(chldN.InnerText, C);
                }
                else if (strXMLNodeName == PayloadLoader.ReadFontKey())
                {
                    this.Font = FontTextConverter.FontFromString(chldN.InnerText, C);
                }
                else if (strXMLNodeName == PayloadLoader.ReadTitleFontKey())
                {
                    base.TitleFont = FontTextConverter.FontFromString(chldN.InnerText, C);
                }
                else if (strXMLNodeName == PayloadLoader.ReadText41886Len22())
                {
                    base.BorderWidth = int.Parse(chldN.InnerText, C);
                }
            }

            // Chooses the mapping in this order: a ReadPidConfigurationKey child gives a
            // BoundValueSource, a ReadText41436Len30 child gives a statistic source, and otherwise
            // the ReadPidKey child is read. Assigning through Pid rebuilds the label and, once
            // attached, refreshes the monitor's subscriptions.
            if(N[PayloadLoader.ReadPidConfigurationKey()]!=null)
            {
                Pid = new BoundValueSource(PidCodepoint.FromXml((XmlNode)N[PayloadLoader.ReadPidConfigurationKey()], C));
            }
            else if (N[PayloadLoader.ReadText41436Len30()] != null)
            {
                Pid = StatisticValueSource.Create().FromXml(N, C);
            }           
            else
            {
                Pid = DataMapping.ReadXml((XmlNode)N[PayloadLoader.ReadPidKey()], C);
            }

            // Any mapping that cannot be read falls back to the catalog default, so m_PID is not
            // left null here.
            if (Pid == null)
            {
                Pid = new BoundValueSource(PidCodepoint.GetCatalog().Default);
            }            
        }

        /// <summary>
        /// Returns the control itself, so WidgetLayout moves and resizes this widget directly.
        /// </summary>
        public System.Windows.Forms.Control Panel
        {
            get { return this; }
        }

        /// <summary>
        /// The property object is created once and shared by every later read.
        /// </summary>
        public ControlGeometryBase Layout
        {
            get
            {
                if (mPropertyEditorSource == null) mPropertyEditorSource = new DigitalDisplayProperties(this);
                return mPropertyEditorSource;
            }
        }

        public void Configure(Skin skin)
        {
            ApplyTheme(skin.MiddleColor);
        }

        /// <summary>
        /// Designer components and event handlers are released only on the disposing path, not
        /// during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && this.mOwner != null)
            {
                this.mOwner.Obd.GetUnitSettings().IsMetricChanged -= new EventHandler<IsMetricChangedEventArgs>(m_Owner_UnitTypeConversionEvent);
                this.mOwner.PidMonitor.PIDUpdated -= new EventHandler<DataEventArgs>(pIDUpdatedEvent_handler);
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer's default size of 150 by 100 and the font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(23F, 42F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(150, 100);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The view's data under the name the dashboard reads it by.
        /// </summary>
        DataMapping IDataView.ValueSource
        {
            // Goes through Pid, so a change made through the interface also rebuilds the label and
            // refreshes the subscriptions.
            get { return Pid; }
            set { Pid = value; }
        }
    }

    /// <summary>
    /// The property-grid face of one DigitalDisplayWidget; the attributes supply localized
    /// description, category and display name keys.
    /// </summary>
    public class DigitalDisplayProperties : LoggablePropertyGroup
    {
        private DigitalDisplayWidget mNumberDisplay;

        internal DigitalDisplayProperties(DigitalDisplayWidget disp)
            : base(disp)
        {
            this.mNumberDisplay = disp;
        }

        [CustomDashboardResourcefulDescription(StringsKeys.Description_DisplayName)]
        [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_DisplayName)]
        public String Label
        {
            // Edits the widget's Name, which also rebuilds its label.
            get { return this.mNumberDisplay.Name; }
            set { this.mNumberDisplay.Name = value; }
        }

        [CustomDashboardResourcefulDescription(StringsKeys.Description_NumberOfDecimalsDisplay)]
        [CustomDashboardResourcefulCategory(StringsKeys.Category_Data)]
        [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_NumberOfDecimalsDisplay)]
        public int Decimals
        {
            get { return this.mNumberDisplay.DecimalPlaces; }
            set
            {
                // Zero is allowed; a negative value throws before the widget changes.
                if (value < 0)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_ValueMustBeGreaterOrEqualToZero);
                }
                this.mNumberDisplay.DecimalPlaces = value;
            }
        }

        [CustomDashboardResourcefulDescription(StringsKeys.Description_Font)]
        [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Font)]
        public Font Font
        {
            get { return this.mNumberDisplay.Font; }
            // Invalidate makes the widget repaint with the new font.
            set { this.mNumberDisplay.Font = value; this.mNumberDisplay.Invalidate(); }
        }

        [CustomDashboardResourcefulDescription(StringsKeys.Description_Font)]
        [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_TitleFont)]
        public Font TitleFont
        {
            get { return this.mNumberDisplay.TitleFont; }
            set { this.mNumberDisplay.TitleFont = value; this.mNumberDisplay.Invalidate(); }
        }

        [CustomDashboardResourcefulDescription(StringsKeys.Description_BorderWidth)]
        [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_BorderWidth)]
        public int BorderWidth
        {
            get { return this.mNumberDisplay.BorderWidth; }
            set
            {
                // Same rule as Decimals: zero is accepted and the widget keeps its old width on
                // rejection.
                if (value < 0)
                {
                    throw new Exception(WelmeBex.Resources.CustomDashboard.Strings.Error_ValueMustBeGreaterOrEqualToZero);
                }
                this.mNumberDisplay.BorderWidth = value;
            }
        }
    }
}
