using System;

namespace Session
{
    /// <summary>
    /// The kind of a line in the message log.
    /// </summary>
    public enum LineKind
    {
        Info,
        Error,
    }
}
