using System;

namespace Session
{
    /// <summary>
    /// Formatting of the data log.
    /// </summary>
    public class LogFormatSettings
    {
    }
}
