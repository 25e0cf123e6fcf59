/*
 * Gives a property editor the data, tick-mark and appearance settings of a BoundLinearGauge, with
 * resource-keyed display names, descriptions and categories. Most setters check the value first
 * and throw an Exception with a localized message, leaving the gauge unchanged. The rules are:
 * minimum no greater than the maximum, maximum no less than the minimum, at least 2 major and 2
 * minor ticks, no negative decimal places, and a border width of at least 1.
 */
using System;
using System.Drawing;

using WelmeBex.Resources.CustomDashboard;
using WelmeBex.Controls;

namespace Dashboard {
  public class BoundLinearGaugeProperties : LoggablePropertyGroup {
    private BoundLinearGauge gauge;

    internal BoundLinearGaugeProperties(BoundLinearGauge pi) : base(pi) {
      gauge =  pi;
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_DisplayName)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_DisplayName)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
    public String GaugeDisplayName {
      get { return gauge.DisplayName; }
      set { gauge.DisplayName = value; }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Min)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Min)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Data)]
    public double MinimumValue {
      get { return gauge.MinValue; }
      set { 
        // Each bound is checked against the current other bound, and equal values are allowed. To
        // move the range from 0..100 to 200..300, set the maximum to 300 first; setting the
        // minimum to 200 first throws.
        if (value > gauge.MaxValue) { throw new Exception(Strings.Error_MinMustBeLessThanMax); }
        gauge.MinValue = value; 
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Max)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Max)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Data)]
    public double MaximumValue {
      get { return gauge.MaxValue; }
      set { 
        if (value < gauge.MinValue) { throw new Exception(Strings.Error_MaxMustBeGreaterThanMin); }
        gauge.MaxValue = value;
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_NumberOfMajorTicks)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_NumberOfMajorTicks)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_TickMarks)]
    public int MajorTickCount {
      get { return gauge.NumberOfMajorTicks; }
      set {
        // Values of 0 or 1 are rejected; 2 is the smallest count accepted.
        if (value < 2) { throw new Exception(Strings.Error_InvalidValue); }
        gauge.NumberOfMajorTicks = value;
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_NumberOfMinorTicks)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_NumberOfMinorTicks)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_TickMarks)]
    public int MinorTickCount {
      get { return gauge.NumberOfMinorTicks; }
      set {
        if (value < 2) { throw new Exception(Strings.Error_InvalidValue); }
        gauge.NumberOfMinorTicks = value;
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_NumberOfDecimalsDisplay)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_NumberOfDecimalsDisplay)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Data)]
    public int DecimalPlaces {
      get { return gauge.NumberOfDecimalsDisplay; }
      set {
        // Zero is allowed, so whole-number display is possible.
        if (value < 0) { throw new Exception(Strings.Error_ValueMustBeGreaterOrEqualToZero); }
        gauge.NumberOfDecimalsDisplay = value;
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Orientation)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Orientation)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
    public Orientation GaugeOrientation {
      get { return gauge.Orientation; }
      set {
        // Switching orientation swaps width and height, so a 200x40 gauge becomes 40x200.
        // Assigning the current orientation changes nothing.
        if (gauge.Orientation != value) {
          Size size = gauge.Size;
          gauge.Size = new Size(size.Height, size.Width);
          gauge.Orientation = value;
        }
      }
    }
    
    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Font)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Font)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
    public Font GaugeFont {
      get { return gauge.Font; }
      set { 
        // Invalidate repaints the gauge with the new font.
        gauge.Font = value;
        gauge.Invalidate();
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_NumberFont)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Font)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
    public Font NumberFont {
      get { return gauge.NumberFont; }
      set {
        gauge.NumberFont = value;
        gauge.Invalidate();
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_BorderWidth)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_BorderWidth)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
    public int GaugeBorderWidth {
      get { return gauge.BorderWidth; }
      set { 
        // Zero and negative widths throw.
        if (value < 1) { throw new Exception(Strings.Error_ValueMustBeGreaterThanZero); }
        gauge.BorderWidth = value; 
      }
    }
  }
}
