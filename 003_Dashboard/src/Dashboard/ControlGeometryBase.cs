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

    [CustomDashboardResourcefulCategory(StringsKeys.Category_Layout)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Location)]
    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Location)]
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

    [CustomDashboardResourcefulCategory(StringsKeys.Category_Layout)]
    [CustomDashboardResourcefulDescription(StringsKeys.Description_Size)]
    [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Size)]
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
