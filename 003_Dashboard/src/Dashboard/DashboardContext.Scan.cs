using System.Windows.Forms;
using Garage;

namespace Dashboard
{
  internal partial class DashboardContext
  {
    private ScanService scanService;
    private ActivityIndicator activity;

    /// <summary>
    /// Made on first use, over the vehicle manager passed in as the refresh scheduler.
    /// </summary>
    public ScanService ScanService
    {
      get
      {
        return System.Threading.LazyInitializer.EnsureInitialized(ref this.scanService, () => new ScanService(this.refreshScheduler));
      }
    }

    /// <summary>
    /// Made on first use; it shows the busy state on the window that manages the others, the
    /// main window.
    /// </summary>
    public ActivityIndicator Activity
    {
      get
      {
        return System.Threading.LazyInitializer.EnsureInitialized(ref this.activity, () => new ActivityIndicator(this.windowManager as Control));
      }
    }
  }
}
