using System;

namespace Licensing
{
    /// <summary>
    /// The licensing service's answer to an activation: Name holds the licence text to store,
    /// Count and Limit the code and days it reports, and Value its further text.
    /// </summary>
    public class UsageRecord
    {
        public string Name { get; set; }

        public int Count { get; set; }

        public int Limit { get; set; }

        public string Value { get; set; }
    }
}
