using Session;

namespace Dashboard
{
  public partial class StatusLogger
  {
    internal StatusLogger(MessageSink vehicleInfo)
    {
      this.sink = vehicleInfo;
    }

    /// <summary>
    /// Prefixes the text so warnings can be told apart in the sink.
    /// </summary>
    internal void LogWarning(string message)
    {
      this.sink.Post((string) global::App.PayloadLoader.WarningPrefix() + message);
    }

    /// <summary>
    /// Same as LogWarning, but with the detail prefix.
    /// </summary>
    internal void LogDetail(string message)
    {
      this.sink.Post((string) global::App.PayloadLoader.DetailPrefix() + message);
    }

    /// <summary>
    /// Posts the status text as it is, without a prefix.
    /// </summary>
    internal void SetMessage(string message)
    {
      this.sink.Post(message);
    }
  }
}
