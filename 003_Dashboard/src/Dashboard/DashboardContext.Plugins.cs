using PidPlugins;

namespace Dashboard
{
  internal partial class DashboardContext
  {
    private readonly PidSources plugins = new PidSources();

    /// <summary>
    /// The PID plugins loaded, as sources of PIDs.
    /// </summary>
    public PidSources Plugins
    {
      get
      {
        return this.plugins;
      }
    }
  }
}
