using System;
using System.Drawing;

using WelmeBex.Resources.CustomDashboard;

namespace Dashboard {
  public class AlignedLabelProperties : ControlGeometryBase {
    private AlignedLabel label;

    internal AlignedLabelProperties(AlignedLabel pi) : base(pi) {
      // All edits go through the label's own members so its repaint rules apply.
      label = pi;
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayItem_CommonText_DisplayName)]
    [CustomDashboardResourcefulDescription(StringsKeys.DisplayItem_CommonText_Description)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Display)]
    public String LabelText {
      get { return label.Text;  }
      // SetText rather than Text, so the parent area is repainted too and unchanged text is
      // skipped.
      set { label.SetText(value); }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayItem_CommonFont_DisplayName)]
    [CustomDashboardResourcefulDescription(StringsKeys.DisplayItem_CommonFont_Description)]
    [CustomDashboardResourcefulCategory (StringsKeys.Category_Display)]
    public Font LabelFont {
      get { return label.Font; }
      set {
        // The position is saved and restored around the font change so a font change cannot move
        // the item.
        global::System.Drawing.Point location = label.Location;
        label.Font = value;
        label.Location = location;
        label.Invalidate();
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.Property_DashboardLabel_Alignment_DisplayName)]
    [CustomDashboardResourcefulDescription(StringsKeys.Property_DashboardLabel_Alignment_Description)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Display)]
    public ContentAlignment LabelAlignment {
      get { return label.TextAlignment; }
      set { label.TextAlignment = value; }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayItem_CommonFontColor_DisplayName)]
    [CustomDashboardResourcefulDescription(StringsKeys.DisplayItem_CommonFontColor_Description)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Display)]
    public Color LabelForeColor {
      get { return label.ForeColor; }
      set {
        label.ForeColor = value;
        label.Invalidate();
      }
    }
  }
}
