using Licensing;

namespace Dashboard
{
  internal partial class DashboardContext
  {
    private Localizer localizer;
    private IdentifierService identifierService;

    /// <summary>
    /// Applies a newly chosen culture to the PID monitor; made at its first use.
    /// </summary>
    public Localizer Localizer
    {
      get
      {
        return this.localizer ?? (this.localizer = new Localizer(this.resourceSource));
      }
    }

    /// <summary>
    /// The licence as the views follow it; made at its first use.
    /// </summary>
    public IdentifierService IdentifierService
    {
      get
      {
        return this.identifierService ?? (this.identifierService = new IdentifierService(this.adapter));
      }
    }
  }
}
