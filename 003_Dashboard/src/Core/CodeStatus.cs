using System;

namespace Core
{
    /// <summary>
    /// A trouble code's status.
    /// </summary>
    public enum CodeStatus
    {
        None,
        Current,
        Historical,
        Temporary,
        Pending,
        Permanent,
        Confirmed,
    }
}
