using System;

namespace Routing
{
    /// <summary>
    /// Navigation between the program's views.
    /// </summary>
    public class NavigationService
    {
    }
}
