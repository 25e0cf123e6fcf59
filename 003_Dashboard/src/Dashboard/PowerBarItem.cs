/*
 * Shows one PID's live value on a bar control whose units follow the app's unit settings, and
 * saves its PID, range and label text as XML. ApplyTheme stores the app context, sets Units from
 * the bound mapping and the current units type, and registers for settings changes and PID value
 * changes. Matching readings set CurrentValue and Units, and a settings change recomputes Units.
 * Assigning Value after ApplyTheme also refreshes Units and the monitor's subscriptions.
 * PowerBarProperties allows the range and label text to be edited and keeps the minimum no greater
 * than the maximum.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Globalization;
using WelmeBex.Controls;
using WelmeBex.Resources.CustomDashboard;
using Core;
using HostEvents;

namespace Dashboard
{
    internal partial class PowerBarItem : WelmeBex.Controls.PowerBar, IDataView, IConfigurable, IThemable, IDisposable
    {
        /// <summary>
        /// Set in ApplyTheme and null before it; the Value setter and Dispose check it.
        /// </summary>
        private IAppContext appContext;
        private IErrorBanner errorBanner;
        private ControlGeometryBase descriptor;
        /// <summary>
        /// Set to the catalog's default PID in the constructor, before InitializeComponent runs.
        /// </summary>
        private DataMapping pidCode;

        #region Auto Generated Code

        private System.ComponentModel.IContainer components = null;

        public PowerBarItem()
        {
            pidCode = new BoundValueSource(PidCodepoint.GetCatalog().Default);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PowerBarItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = global::App.PayloadLoader.ReadText50026Len28();
            this.Size = new System.Drawing.Size(86, 202);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        /// <summary>
        /// Sets only Units, from the bound mapping for the units type in the current settings. It
        /// needs appContext, so it may run only after ApplyTheme has stored the context.
        /// </summary>
        private void ResetPowerBarMinMaxValues()
        {
            Units = pidCode.GetUnits(appContext.Obd.GetSettings().GetUnitsType());
        }

        private void DisplayError(Exception ex)
        {
            errorBanner.DisplayError(ex);
        }

        #region IDashboardItem Members

        public IDataView Clone()
        {
            // Created as a Control so Size can be set. The clone has no app context until
            // ApplyTheme is called on it.
            Control rtn = new PowerBarItem();
            FontTextConverter.CopyViaXml(this, rtn as IDataView);
            rtn.Size = Size;
            return (IDataView)rtn;
        }

        public DataMapping Value
        {
            get { return pidCode; }
            // Before ApplyTheme only the mapping is stored; after it, Units are recomputed and
            // subscriptions refreshed. ReadXml and the IDataView.ValueSource setter both come
            // through here.
            set
            {
                pidCode = value;

                if (appContext != null)
                {
                    ResetPowerBarMinMaxValues();
                    appContext.PidMonitor.UpdateSubscriptions();
                }
            }
        }

        private void PidManagerOn_PidValueChanged(object sender, DataEventArgs e)
        {
            try
            {
                // Only bound mappings are matched. A value that is not a DataItem is dropped by
                // the as cast instead of raising an error.
                if (pidCode is BoundValueSource)
                {
                    DataItem number =
                        e.GetValue() as DataItem;
                    if ((number != null)
                        &&
                            number
                                .GetPid()
                                .
                                Matches(((BoundValueSource)pidCode)
                                           .GetPid()
                            )
                    )
                    {
                        // Units from the reading replace those set from the mapping, so whichever
                        // comes last, a reading or a settings change, decides the units shown.
                        CurrentValue = number.GetValue();
                        Units = number.GetUnits();
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs on each settings change to recompute Units for the new units type; errors go to the
        /// banner instead of back to the code that raised the event.
        /// </summary>
        private void DashboardManagerOn_SettingsChanged(object sender, SettingsChangedEventArgs e)
        {
            try
            {
                ResetPowerBarMinMaxValues();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        #region Properties

        public string Heading
        {
            get { return Strings.ItemName_PowerBar; }
        }

        public string Caption
        {
            get { return string.Format(global::App.PayloadLoader.ReadTypeNameFormat(), Heading, pidCode.ToString()); }
        }

        #endregion

        /// <summary>
        /// appContext must be assigned before ResetPowerBarMinMaxValues, which reads its settings;
        /// errorBanner is set first so the handlers registered below can report errors.
        /// </summary>
        public void ApplyTheme(IAppContext context)
        {
            errorBanner = context.ErrorBanner;
            appContext = context;

            ResetPowerBarMinMaxValues();
            appContext.Obd.GetSettings().AddSettingsChangedHandler(new EventHandler<SettingsChangedEventArgs>(DashboardManagerOn_SettingsChanged));
            appContext.PidMonitor.AddValueChangedHandler(new EventHandler<DataEventArgs>(PidManagerOn_PidValueChanged));
        }

        public void Dispose()
        {
            // Both handlers are removed with equal delegates; an item that never had ApplyTheme
            // has none.
            if (appContext != null)
            {
                appContext.Obd.GetSettings().RemoveSettingsChangedHandler(new EventHandler<SettingsChangedEventArgs>(DashboardManagerOn_SettingsChanged));
                appContext.PidMonitor.RemoveValueChangedHandler(new EventHandler<DataEventArgs>(PidManagerOn_PidValueChanged));
            }
            base.Dispose();
        }

        /// <summary>
        /// Numbers are formatted with culture_info, so under de-DE a minimum of 1.5 is written as
        /// 1,5 and must be read back with the same culture.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture_info)
        {
            writer.WriteStartElement(global::App.PayloadLoader.ReadPidElementName());
            DataMapping.WriteXml(pidCode, writer, culture_info);
            writer.WriteEndElement();

            writer.WriteStartElement(global::App.PayloadLoader.ReadMinimumElementName());
            writer.WriteString(MinValue.ToString(culture_info));
            writer.WriteEndElement();

            writer.WriteStartElement(global::App.PayloadLoader.ReadMaximumElementName());
            writer.WriteString(MaxValue.ToString(culture_info));
            writer.WriteEndElement();

            writer.WriteStartElement(global::App.PayloadLoader.ReadText44512Len22());
            // XmlWriter escapes markup characters in the text, and InnerText in ReadXml returns it
            // unescaped.
            writer.WriteString(LabelText);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Range and label text are read by element name in any order and set directly on the bar,
        /// bypassing PowerBarProperties' range checks; a missing element keeps the current value.
        /// </summary>
        public void ReadXml(XmlNode node, CultureInfo culture_info)
        {
            foreach (XmlNode n in node)
            {
                string name = n.Name;
                if (name == global::App.PayloadLoader.ReadMinimumElementName())
                {
                    MinValue = double.Parse(n.InnerText, culture_info);
                }
                else if (name == global::App.PayloadLoader.ReadMaximumElementName())
                {
                    MaxValue = double.Parse(n.InnerText, culture_info);
                }
                else if (name == global::App.PayloadLoader.ReadText44512Len22())
                {
                    LabelText = n.InnerText;
                }
            }

            // A PID definition element, if present, takes priority over the PID element and is
            // wrapped as a bound source; otherwise the stored mapping is read.
            if (node[global::App.PayloadLoader.ReadPidDefinitionElementName()] != null)
            {
                Value = new BoundValueSource(PidCodepoint.FromXml(
                    node[global::App.PayloadLoader.ReadPidDefinitionElementName()], culture_info));
            }
            else
            {
                Value = DataMapping.ReadXml(node[global::App.PayloadLoader.ReadPidElementName()], culture_info);
            }

            // A null mapping falls back to the catalog default, again through the Value setter.
            if (Value == null)
            {
                Value = new BoundValueSource(PidCodepoint.GetCatalog().Default);
            }
        }

        /// <summary>
        /// Returns the item itself as its control.
        /// </summary>
        public Control Panel
        {
            get { return this; }
        }

        public ControlGeometryBase Layout
        {
            get
            {
                // Lazily creates one property group per item and reuses it afterwards.
                if (descriptor == null)
                {
                    descriptor = new PowerBarProperties(this);
                }

                return descriptor;
            }
        }

        /// <summary>
        /// Styling is handed to ThemeManager with the skin's PowerBar settings.
        /// </summary>
        public void Configure(Skin skin)
        {
            ThemeManager.ApplyToPowerBar(this, skin.PowerBar);
        }

        #endregion

        /// <summary>
        /// The view's data under the name the dashboard reads it by.
        /// </summary>
        DataMapping IDataView.ValueSource
        {
            // Forwarding to Value keeps the refresh of units and subscriptions for callers that
            // use the interface.
            get { return Value; }
            set { Value = value; }
        }
    }

    /// <summary>
    /// Property-grid view of one PowerBarItem that writes edits straight to the bar.
    /// </summary>
    public class PowerBarProperties : LoggablePropertyGroup
    {
        private PowerBarItem parent;

        #region Ctr

        internal PowerBarProperties(PowerBarItem dashboard_item)
            : base(dashboard_item)
        {
            parent = dashboard_item;
        }

        #endregion

        #region Properties

        #region Category_Range

        [
            CustomDashboardResourcefulDescription(StringsKeys.Description_Min),
            CustomDashboardResourcefulCategory(StringsKeys.Category_Data),
            CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Min)
        ]
        public double Minimum
        {
            get { return parent.MinValue; }
            set
            {
                // Equal bounds are allowed. To move a 0 to 100 range up to 200 to 300, set Maximum
                // to 300 first, because setting Minimum to 200 first throws, as 200 exceeds 100.
                if (value > parent.MaxValue)
                {
                    throw new Exception(Strings.Error_MinMustBeLessThanMax);
                }
                parent.MinValue = value;
            }
        }

        [
            CustomDashboardResourcefulDescription(StringsKeys.Description_Max),
            CustomDashboardResourcefulCategory(StringsKeys.Category_Data),
            CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Max)
        ]
        public double Maximum
        {
            get { return parent.MaxValue; }
            set
            {
                // Rejects values below the current minimum and leaves MaxValue unchanged when it
                // throws.
                if (value < parent.MinValue)
                {
                    throw new Exception(Strings.Error_MaxMustBeGreaterThanMin);
                }
                parent.MaxValue = value;
            }
        }

        #endregion

        #region Category_Appearance

        [
            CustomDashboardResourcefulDescription(StringsKeys.Description_Text),
            CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance),
            CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Text)
        ]
        public string Label
        {
            get { return parent.LabelText; }
            set { parent.LabelText = value; }
        }

        #endregion

        #endregion
    }
}
