/*
 * Shows a live value on a linear gauge, bound to one PID through a DataMapping. Once ApplyTheme
 * supplies the app context, the gauge subscribes to adapter state changes and to PID monitor data.
 * Each matching data item is multiplied by scale and written to CurrentValue on the UI thread. The
 * shown title joins the user-set name with the name of the bound value. WriteXml and ReadXml
 * persist range, ticks, fonts, decimals, orientation, name, border width and the value source.
 * Dispose removes both event handlers, and Layout provides a BoundLinearGaugeProperties editor
 * with validated setters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using App;
using Core;
using Dispatch;
using HostEvents;
using WelmeBex.Controls;
using WelmeBex.Resources.CustomDashboard;

namespace Dashboard {
  internal partial class BoundLinearGauge : LinearGauge, IDataView, IConfigurable, IThemable, IDisposable {
    /// <summary>
    /// Stays null until ApplyTheme runs. Methods that reach the adapter or the PID monitor check it
    /// first, so a gauge built but not yet themed makes no such calls.
    /// </summary>
    IAppContext context = null;
    IErrorBanner errorBanner = null;
    /// <summary>
    /// Multiplies every received value before it is displayed.
    /// </summary>
    private double scale = 1;
    /// <summary>
    /// The user-entered name. It is kept apart from base.DisplayName, which holds the composed
    /// title that is actually shown.
    /// </summary>
    private string displayName = null;
    private DataMapping valueSource;
    private IContainer components;

    public BoundLinearGauge() : base() {
      // A new gauge starts bound to the catalog default PID, so ValueSource is never null after
      // construction.
      valueSource = new BoundValueSource(PidCodepoint.GetCatalog().Default);

      this.InitializeComponent();
    }

    private void ShowError(Exception ex) { 
      errorBanner.DisplayError(ex);    
    }

    /// <summary>
    /// Three cases: with no user name the value name is shown alone; with no value name the user
    /// name is shown alone; with both, they are joined by the format string, so "Engine" and "RPM"
    /// become one combined title.
    /// </summary>
    private void UpdateDisplayName(string name) {
      if (String.IsNullOrEmpty(displayName)) {
        base.DisplayName = name;
      }
      else {
        if (String.IsNullOrEmpty(name)) {
          base.DisplayName = displayName;
        }
        else {
          base.DisplayName = String.Format(PayloadLoader.ReadNameFormatText(), displayName, name);
        }
      }
    }

    private void UpdateDisplayName() {
      if (context != null) {
        // The value name depends on the protocol of the current adapter, so it is recomputed when
        // the adapter state changes.
        UpdateDisplayName(valueSource.GetName(context.Obd.GetAdapter().GetProtocol()));
      }
    }

    public IDataView Clone() {
      Control n = new BoundLinearGauge();

      // The XML copy carries no size, so the size is copied on the next step.
      FontTextConverter.CopyViaXml(this, n as IDataView);

      n.Size = base.Size;

      return n as IDataView;
    }

    public DataMapping ValueSource {
      get { return valueSource; }
      set {
        // Before ApplyTheme the new source is only stored. Afterwards the title is rebuilt and the
        // PID monitor is refreshed for the new source.
        valueSource = value;

        if (context != null) {
          UpdateDisplayName();
          context.PidMonitor.Refresh(); 
        }
      }
    }

    public string DisplayName {
      get { return displayName; }
      // Before ApplyTheme the title is not rebuilt, because the parameterless UpdateDisplayName
      // needs the context.
      set { displayName = value; UpdateDisplayName(); }
    }

    private void OnDataReceived(object sender, DataEventArgs e) {
      try {
        // Only BoundValueSource sources are matched against incoming data; any other mapping
        // leaves the gauge value unchanged.
        if (valueSource as BoundValueSource != null) {
          DataItem item = e.GetValue() as DataItem;
          // Items for other PIDs are ignored, so many gauges can share the same monitor event.
          if (item != null && item.GetPid().Matches(((BoundValueSource)valueSource).GetPid())) {
            // CurrentValue and the title are changed on the UI thread through
            // UiDispatcher.InvokeOnUi.
            UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
              base.CurrentValue = scale * item.GetValue();
              UpdateDisplayName(item.GetName());
            });
          }
        }
      }
      catch (Exception ex) {
        ShowError(ex);
      }
    }

    private void OnAdapterStateChanged(object sender, AdapterStateEventArgs e) {
      try {
        UpdateDisplayName();
      }
      catch (Exception ex) {
        ShowError(ex);
      }
    }

    public string Heading {
      get { return Strings.ItemName_LinearGuage; }
    }

    public string Caption {
      get { return String.Format(PayloadLoader.ReadNameFormatText(), Heading, valueSource.ToString()); }
    }

    /// <summary>
    /// The context must be set before UpdateDisplayName and the handler registrations below, which
    /// reach the adapter and the PID monitor through it.
    /// </summary>
    public void ApplyTheme(IAppContext pb) {
      errorBanner = pb.ErrorBanner;

      context = pb;

      UpdateDisplayName();

      context.Obd.GetAdapter().AddStateChangedHandler(OnAdapterStateChanged);
      context.PidMonitor.AddDataHandler(OnDataReceived);
    }

    public void Dispose() {
      // Before ApplyTheme there is no context and no handler to remove.
      if (context != null) {
        context.Obd.GetAdapter().RemoveStateChangedHandler(OnAdapterStateChanged);
        context.PidMonitor.RemoveDataHandler(OnDataReceived);
      }

      base.Dispose();
    }

    public void WriteXml(XmlWriter writer, System.Globalization.CultureInfo culture) {
      // The value source is written by DataMapping.WriteXml inside the default-data element.
      // Numbers use the given culture so ReadXml can parse them with the same culture.
      writer.WriteStartElement(PayloadLoader.ReadDefaultDataElementText());
        DataMapping.WriteXml(valueSource, writer, culture);
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadMinValueElementText());
        writer.WriteString(base.MinValue.ToString(culture));
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadMaxValueElementText());
        writer.WriteString(base.MaxValue.ToString(culture));
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText30800Len36());
        writer.WriteString(base.NumberOfMajorTicks.ToString(culture));
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText38258Len36());
        writer.WriteString(base.NumberOfMinorTicks.ToString(culture));
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadFontElementText());
        writer.WriteString(FontTextConverter.FontToString(Font, culture));
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText37492Len20());
        writer.WriteString(FontTextConverter.FontToString(NumberFont, culture));
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText43748Len46());
        writer.WriteString(base.NumberOfDecimalsDisplay.ToString(culture));
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText30202Len22());
        // Orientation is written as its enum name and read back with Enum.Parse.
        writer.WriteString(base.Orientation.ToString());
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText44512Len22());
        writer.WriteString(this.DisplayName);
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText41886Len22());
        writer.WriteString(base.BorderWidth.ToString(culture));
      writer.WriteEndElement();
    }

    /// <summary>
    /// Scalar settings are read first from child elements in any order, and unknown names are
    /// skipped. The value source is resolved last, through the ValueSource property, so the title
    /// and monitor refresh happen when a context exists.
    /// </summary>
    public void ReadXml(XmlNode node, System.Globalization.CultureInfo culture) {
      foreach (XmlNode childNode in node) {
        string name = childNode.Name;
        if (name == PayloadLoader.ReadMinValueElementText()) {
          base.MinValue = double.Parse(childNode.InnerText, culture);
        }
        else if (name == PayloadLoader.ReadMaxValueElementText()) {
          base.MaxValue = double.Parse(childNode.InnerText, culture);
        }
        else if (name == PayloadLoader.ReadText30800Len36()) {
          base.NumberOfMajorTicks = int.Parse(childNode.InnerText, culture);
        }
        else if (name == PayloadLoader.ReadText38258Len36()) {
          base.NumberOfMinorTicks = int.Parse(childNode.InnerText, culture);
        }
        else if (name == PayloadLoader.ReadFontElementText()) {
          this.Font = FontTextConverter.FontFromString(childNode.InnerText, culture);
        }
        else if (name == PayloadLoader.ReadText37492Len20()) {
          base.NumberFont = FontTextConverter.FontFromString(childNode.InnerText, culture);
        }
        else if (name == PayloadLoader.ReadText43748Len46()) {
          base.NumberOfDecimalsDisplay = int.Parse(childNode.InnerText, culture);
        }
        else if (name == PayloadLoader.ReadText30202Len22()) {
          base.Orientation = (global::WelmeBex.Controls.Orientation)Enum.Parse(typeof(global::WelmeBex.Controls.Orientation), childNode.InnerText);
        }
        else if (name == PayloadLoader.ReadText44512Len22()) {
          this.DisplayName = childNode.InnerText;
        }
        else if (name == PayloadLoader.ReadText41886Len22()) {
          base.BorderWidth = int.Parse(childNode.InnerText, culture);
        }
      }

      // A title element is read as a PidCodepoint and wins over the default-data element.
      if (node[PayloadLoader.ReadTitleElementText()] != null) {
        ValueSource = new BoundValueSource(PidCodepoint.FromXml(node[PayloadLoader.ReadTitleElementText()], culture));
      } 
      else {
        ValueSource = DataMapping.ReadXml(node[PayloadLoader.ReadDefaultDataElementText()], culture);
      }

      // If neither element yields a source, the gauge falls back to the catalog default so
      // ValueSource stays non-null.
      if (ValueSource == null) ValueSource = new BoundValueSource(PidCodepoint.GetCatalog().Default);
    }

    public Control Panel {
      get { return this; }
    }

    private ControlGeometryBase descriptor = null;
    public ControlGeometryBase Layout {
      get {
        if (descriptor == null) descriptor = new BoundLinearGaugeProperties(this);

        return descriptor;
      }
    }

    public void Configure(Skin pf) {
      // Applies the skin's EndColor through ThemeManager.
      ThemeManager.ApplyToLinearGauge(this, pf.EndColor);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      components = new Container();
      this.AutoScaleMode = AutoScaleMode.Font;
    }
  }
}
