using System;

namespace Core
{
    /// <summary>
    /// A test record.
    /// </summary>
    public class TestRecord
    {
    }
}
