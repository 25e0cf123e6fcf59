using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The trouble codes read from each module for the monitor status report, in the order the
    /// modules were read.
    /// </summary>
    public class ModuleReportList : List<TroubleCodeResults>
    {
    }
}
