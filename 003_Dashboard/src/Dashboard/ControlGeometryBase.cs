using System.Drawing;
using WelmeBex.Resources.CustomDashboard;

namespace Dashboard
{
  /// <summary>
  /// Exposes the wrapped view's panel geometry for property-grid editing. It holds no copy, so
  /// every read and write goes to the live control.
  /// </summary>
  public class ControlGeometryBase
  {
    protected IDataView panel;

    /// <summary>
    /// The item is stored as given. A null item fails only when a property is first read or
    /// written.
    /// </summary>
    public ControlGeometryBase(IDataView item)
    {
      this.panel = item;
    }

    [CustomDashboardResourcefulCategory(StringsKeys.CustomDashboardLayoutCategory)]
    [CustomDashboardResourcefulDescription(StringsKeys.CustomDashboardLayoutLocationDesc)]
    [CustomDashboardResourcefulDisplayName(StringsKeys.CustomDashboardLayoutLocationName)]
    public Point Location
    {
      get
      {
        return this.panel.Panel.Location;
      }
      set
      {
        this.panel.Panel.Location = value;
      }
    }

    [CustomDashboardResourcefulCategory(StringsKeys.CustomDashboardLayoutCategory)]
    [CustomDashboardResourcefulDescription(StringsKeys.CustomDashboardLayoutSizeDesc)]
    [CustomDashboardResourcefulDisplayName(StringsKeys.CustomDashboardLayoutSizeName)]
    public Size Size
    {
      get
      {
        return this.panel.Panel.Size;
      }
      set
      {
        this.panel.Panel.Size = value;
      }
    }
  }
}
