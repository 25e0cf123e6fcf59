/*
 * Gives a property editor four appearance settings of an AlignedLabel: text, font, alignment and
 * text color. Each setting carries resource-keyed display name, description and category
 * attributes and forwards to the label. Setters go through members that repaint the label, so
 * edits show at once.
 */
using System;
using System.Drawing;

using WelmeBex.Resources.CustomDashboard;

namespace Dashboard {
  public class AlignedLabelProperties : ControlGeometryBase {
    private AlignedLabel label;

    internal AlignedLabelProperties(AlignedLabel pi) : base(pi) {
      label = pi;
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Text)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Text)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
    public String LabelText {
      get { return label.Text;  }
      // SetText skips unchanged text and refreshes the parent area when the text changes.
      set { label.SetText(value); }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Font)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Font)]
    [CustomDashboardResourcefulCategory (StringsKeys.Category_Appearance)]
    public Font LabelFont {
      get { return label.Font; }
      set {
        // Saves the location before the font change and puts it back afterwards, so the label
        // stays at the same position even if the font assignment moves it.
        global::System.Drawing.Point location = label.Location;
        label.Font = value;
        label.Location = location;
        label.Invalidate();
      }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_TextAlign)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_TextAlign)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
    public ContentAlignment LabelAlignment {
      get { return label.TextAlignment; }
      // The TextAlignment setter invalidates both the label and its parent.
      set { label.TextAlignment = value; }
    }

    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_TextColor)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_TextColor)]
    [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
    public Color LabelForeColor {
      get { return label.ForeColor; }
      set {
        // Invalidate is called explicitly so the text repaints in the new color.
        label.ForeColor = value;
        label.Invalidate();
      }
    }
  }
}
