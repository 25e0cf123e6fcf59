using System;

namespace Recording
{
    /// <summary>
    /// Stores recorded data.
    /// </summary>
    public class RecordStore
    {
    }
}
