using System;

namespace Licensing
{
    /// <summary>
    /// The licence features returned by the licensing service.
    /// </summary>
    public class FeatureRecord
    {
    }
}
