using System;

namespace Licensing
{
    /// <summary>
    /// The licence features returned by the licensing service: Name holds the activation code
    /// and Value the service's further text, if any.
    /// </summary>
    public class FeatureRecord
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
