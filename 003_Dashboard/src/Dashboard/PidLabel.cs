/*
 * Shows the live value of one PID as label text and saves its settings as XML. After ApplyTheme
 * registers PidManagerOn_PidValueChanged with the PID monitor, each value change whose PID matches
 * the bound source becomes text, optionally rounded to a set number of places. That text is set
 * inside a delegate passed to UiDispatcher.InvokeOnUi. Changing ValueSource clears the text
 * outside design time and asks the monitor to update its subscriptions. PidLabelProperties exposes
 * font, alignment, colour and the rounding settings for editing and writes them straight to the
 * label.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using WelmeBex.Controls;
using WelmeBex.Resources.CustomDashboard;
using Core;
using Dispatch;
using HostEvents;

namespace Dashboard
{
    internal partial class PidLabel : AlignedLabel, IDataView, IConfigurable, IThemable, IDisposable
    {
        /// <summary>
        /// Both this and errorBanner are set only in ApplyTheme and are null until then; Dispose
        /// and the ValueSource setter check appContext before using it.
        /// </summary>
        private IAppContext appContext;
        private IErrorBanner errorBanner;
        /// <summary>
        /// When true, DataItem values are rounded to roundedDecimalPlaces before display; it is
        /// read and written through the TextAlignment property and saved in XML.
        /// </summary>
        private bool removeTrailingZeros;
        /// <summary>
        /// This is the digit count passed to Math.Round; PidLabelProperties.DecimalPlaces rejects
        /// negatives, but ReadXml stores whatever it parses.
        /// </summary>
        private int roundedDecimalPlaces;
        /// <summary>
        /// Created on the first read of Layout and reused after that.
        /// </summary>
        private ControlGeometryBase descriptor;
        /// <summary>
        /// Starts bound to the catalog's default PID, so Caption and WriteXml have a mapping before
        /// any other is chosen.
        /// </summary>
        private DataMapping pidCode = new BoundValueSource(PidCodepoint.GetCatalog().Default);
        private IContainer components;

        #region Public Interface

        /// <summary>
        /// Hides AlignedLabel.TextAlignment with a bool that is the rounding flag; code that needs
        /// the real alignment must cast to AlignedLabel, as PidLabelProperties.Alignment does.
        /// </summary>
        public new bool TextAlignment
        {
            get { return removeTrailingZeros; }
            set { removeTrailingZeros = value; }
        }

        /// <summary>
        /// Number of decimal places used when rounding is on.
        /// </summary>
        public int LabelTypeName
        {
            get { return roundedDecimalPlaces; }
            set { roundedDecimalPlaces = value; }
        }

        #endregion

        private void PidManagerOn_PidValueChanged(object sender, DataEventArgs e)
        {
            // Built first but run only for a matching PID, through the dispatcher below; it reads
            // the value from e again when it runs.
            MethodInvoker staticCallerMethod =
                () =>
                {
                    try
                    {
                        // Rounding applies only when the flag is on and the value is a DataItem;
                        // anything else is shown with its own ToString. For example, 3.14159 at 2
                        // places shows 3.14, and Math.Round's default midpoint-to-even rule turns
                        // 2.125 into 2.12.
                        if (
                            removeTrailingZeros
                            &&
                            (e.GetValue() is DataItem)
                            )
                        {
                            SetText(
                                Math.Round(
                                    ((DataItem)e.GetValue())
                                        .GetValue(),
                                    roundedDecimalPlaces
                                )
                                    .ToString());
                        }
                        else
                        {
                            SetText(e.GetValue().ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                    }
                };

            try
            {
                // Only BoundValueSource mappings are matched, so with any other mapping this
                // handler never updates the label. A null value from e throws here and is reported
                // through DisplayError.
                if ((pidCode is BoundValueSource)
                    &&
                    e.GetValue().GetPid().Matches(((BoundValueSource)pidCode).GetPid()))
                {
                    UiDispatcher.InvokeOnUi(this, staticCallerMethod);
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        #region DashboardItem Members

        /// <summary>
        /// Copies settings into a fresh label through XML, then copies Size. The clone has not had
        /// ApplyTheme, so it gets no values until it is given a context.
        /// </summary>
        public new IDataView Clone()
        {
            PidLabel rtn = new PidLabel();
            FontTextConverter.CopyViaXml(this, rtn);
            rtn.Size = Size;

            return rtn;
        }

        /// <summary>
        /// errorBanner comes from ApplyTheme, and the handlers that call this are registered only
        /// there.
        /// </summary>
        private void DisplayError(Exception ex)
        {
            errorBanner.DisplayError(ex);
        }

        #region Properties

        public override string Heading
        {
            get { return Strings.ItemName_PIDLabel; }
        }

        public override string Caption
        {
            get { return string.Format(global::App.PayloadLoader.ReadTypeNameFormat(), Heading, pidCode.ToString()); }
        }

        public override DataMapping ValueSource
        {
            get { return pidCode; }
            // At run time a new mapping clears the old text, so no value from the previous PID
            // remains shown; subscriptions are refreshed only once an app context exists.
            set
            {
                pidCode = value;

                //if in design time then show the pid name, otherwise clear the text
                if (EditableControl.DesignTime)
                {
                    SetText(pidCode.ToString());
                }
                else
                {
                    SetText(string.Empty);
                }

                if (appContext != null)
                {
                    appContext.PidMonitor.UpdateSubscriptions();
                }
            }
        }

        public override ControlGeometryBase Layout
        {
            get
            {
                // Lazily creates one property group per label and returns the same one afterwards.
                if (descriptor == null)
                {
                    descriptor = new PidLabelProperties(this);
                }

                return descriptor;
            }
        }

        #endregion

        /// <summary>
        /// errorBanner and appContext are stored before the handler is registered, since the
        /// handler's error path needs errorBanner.
        /// </summary>
        public override void ApplyTheme(IAppContext context)
        {
            errorBanner = context.ErrorBanner;
            appContext = context;
            appContext.PidMonitor.AddValueChangedHandler(new EventHandler<DataEventArgs>(PidManagerOn_PidValueChanged));
        }

        public void Dispose()
        {
            // A new delegate for the same instance method compares equal, so this removes the
            // handler added in ApplyTheme. A label that never had ApplyTheme has no handler.
            if (appContext != null)
            {
                appContext.PidMonitor.RemoveValueChangedHandler(new EventHandler<DataEventArgs>(PidManagerOn_PidValueChanged));
            }
            base.Dispose();
        }

        /// <summary>
        /// Writes the base state first, then the PID mapping and the two rounding settings as
        /// separate elements; the bool goes out as True or False, which bool.Parse in ReadXml
        /// accepts.
        /// </summary>
        public override void WriteXml(XmlWriter writer, CultureInfo culture_info)
        {
            base.WriteXml(writer, culture_info);

            writer.WriteStartElement(global::App.PayloadLoader.ReadPidElementName());
            DataMapping.WriteXml(pidCode, writer, culture_info);
            writer.WriteEndElement();

            writer.WriteStartElement(global::App.PayloadLoader.ReadText29618Len32());
            writer.WriteString(removeTrailingZeros.ToString(culture_info));
            writer.WriteEndElement();

            writer.WriteStartElement(global::App.PayloadLoader.ReadText43748Len46());
            writer.WriteString(roundedDecimalPlaces.ToString(culture_info));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Children are matched by name, so element order does not matter and unknown elements are
        /// skipped; a missing rounding element leaves the current field value.
        /// </summary>
        public override void ReadXml(XmlNode node, CultureInfo culture_info)
        {
            base.ReadXml(node, culture_info);
            foreach (XmlNode n in node)
            {
                if (n.Name == global::App.PayloadLoader.ReadText29618Len32())
                {
                    removeTrailingZeros = bool.Parse(n.InnerText);
                }
                else if (n.Name == global::App.PayloadLoader.ReadText43748Len46())
                {
                    // Parsing with culture_info mirrors the ToString(culture_info) in WriteXml, so
                    // a file round-trips only under the same culture.
                    roundedDecimalPlaces = int.Parse(n.InnerText, culture_info);
                }
            }
            // Assigned through ValueSource rather than the field, so the text clearing and
            // subscription refresh run; a null result falls back to the catalog default.
            ValueSource = DataMapping.ReadXml(node[global::App.PayloadLoader.ReadPidElementName()], culture_info)
                ?? new BoundValueSource(PidCodepoint.GetCatalog().Default);
        }

        #endregion

        /// <summary>
        /// Releases the designer container created in InitializeComponent when disposing
        /// explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }

    /// <summary>
    /// Property-grid view of one PidLabel; each property reads and writes the label directly, so
    /// edits take effect at once.
    /// </summary>
    public class PidLabelProperties : LoggablePropertyGroup
    {
        private PidLabel parent;

        #region Ctr

        internal PidLabelProperties(PidLabel dashboard_item)
            : base(dashboard_item)
        {
            parent = dashboard_item;
        }

        #endregion

        [
            CustomDashboardResourcefulDescription(StringsKeys.Description_Font),
            CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance),
            CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Font)
        ]
        public Font LabelFont
        {
            get { return parent.Font; }
            set
            {
                parent.Font = value;
                // Invalidate requests a repaint, so the new font shows without waiting for another
                // change.
                parent.Invalidate();
            }
        }

        [
            CustomDashboardResourcefulDescription(StringsKeys.Description_TextAlign),
            CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance),
            CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_TextAlign)
        ]
        public ContentAlignment Alignment
        {
            // The cast is needed because PidLabel hides TextAlignment with its bool rounding flag;
            // without it this would reach the bool property.
            get { return ((AlignedLabel)parent).TextAlignment; }
            set { ((AlignedLabel)parent).TextAlignment = value; }
        }

        [
            CustomDashboardResourcefulDescription(StringsKeys.Description_TextColor),
            CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance),
            CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_TextColor)
        ]
        public Color TextColor
        {
            get { return parent.ForeColor; }
            set
            {
                parent.ForeColor = value;
                parent.Invalidate();
            }
        }

        [
            CustomDashboardResourcefulDescription(StringsKeys.Prop_RemoveTrailingZerosDesc),
            CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance),
            CustomDashboardResourcefulDisplayName(StringsKeys.Prop_RemoveTrailingZeros)
        ]
        public bool RoundValues
        {
            // Goes to PidLabel.TextAlignment, which is the rounding flag and not an alignment.
            get { return parent.TextAlignment; }
            set { parent.TextAlignment = value; }
        }

        [
            CustomDashboardResourcefulDescription(StringsKeys.Description_NumberOfDecimalsDisplay),
            CustomDashboardResourcefulCategory(StringsKeys.Category_Data),
            CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_NumberOfDecimalsDisplay)
        ]
        public int DecimalPlaces
        {
            get { return parent.LabelTypeName; }
            set
            {
                // A negative count throws before anything is stored, leaving the previous value;
                // zero rounds to whole numbers, so 7.6 shows as 8.
                if (value < 0)
                {
                    throw new Exception(Strings.Error_ValueMustBeGreaterOrEqualToZero);
                }

                parent.LabelTypeName = value;
            }
        }
    }
}
