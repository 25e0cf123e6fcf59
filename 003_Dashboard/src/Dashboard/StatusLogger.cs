using Session;

namespace Dashboard
{
  public partial class StatusLogger
  {
    private MessageSink sink;

    internal StatusLogger(MessageSink vehicleInfo)
    {
      this.sink = vehicleInfo;
    }

    /// <summary>
    /// Prefixes the text so warnings can be told apart in the sink.
    /// </summary>
    internal void LogWarning(string message)
    {
      this.sink.Post(global::App.PayloadLoader.WarningPrefix() + message);
    }

    /// <summary>
    /// Same as LogWarning, but with the detail prefix.
    /// </summary>
    internal void LogDetail(string message)
    {
      this.sink.Post(global::App.PayloadLoader.DetailPrefix() + message);
    }
  

    /// <summary>
    /// Posts a status message as it is.
    /// </summary>
    internal void SetMessage(string message)
    {
      this.sink.Post(message);
    }

    /// <summary>
    /// Posts an exception with its type, message and stack trace.
    /// </summary>
    internal void LogException(System.Exception error)
    {
      this.sink.Post(error.ToString());
    }
  }
}
