using System.ComponentModel;
using HostEvents;
using WelmeBex.Resources.CustomDashboard;
using WelmeBex.Resources.General;

namespace Dashboard
{
  /// <summary>
  /// Adds the data item choice to the shared location and size properties shown in a property grid.
  /// </summary>
  public class LoggablePropertyGroup : ControlGeometryBase
  {
    public LoggablePropertyGroup(IDataView item)
      : base(item)
    {
    }

    /// <summary>
    /// Picks the item through a custom editor and converter. Get and set go straight to the wrapped
    /// view, so edits apply at once.
    /// </summary>
    [TypeConverter(typeof (ItemTypeConverter))]
    [Editor(typeof (SelectionEditor), typeof (System.Drawing.Design.UITypeEditor))]
    [CustomDashboardResourcefulDescription(WelmeBex.Resources.CustomDashboard.StringsKeys.Description_PID)]
    [Category("OBD-II")]
    [GeneralResourcefulDisplayName(WelmeBex.Resources.General.StringsKeys.PidText)]
    public DataMapping LoggableItem
    {
      get
      {
        return this.panel.ValueSource;
      }
      set
      {
        this.panel.ValueSource = value;
      }
    }
  }
}
