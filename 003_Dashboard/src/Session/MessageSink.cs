using System;

namespace Session
{
    /// <summary>
    /// Collects the program's status messages.
    /// </summary>
    public class MessageSink
    {
    }
}
