using System;

namespace Reporting
{
    /// <summary>
    /// A section that an export of the message log may add after the log: each is written as
    /// its text.
    /// </summary>
    public class ItemLayout
    {
    }
}
