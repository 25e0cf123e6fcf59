using System;

namespace Core
{
    /// <summary>
    /// Vehicle information.
    /// </summary>
    public class __na7f9045547466ec8dd4ae6db
    {
    }
}
