using System;
using System.Collections.Generic;

using Core;

namespace Html
{
    /// <summary>
    /// Builds the HTML tables of the on-board monitoring test report.
    /// </summary>
    public static class HtmlTables
    {
        public static IEnumerable<string> FromResults(OBDTestResultCollection results)
        {
            // Phase B: needs the OBD core's test result members.
            throw new NotImplementedException();
        }
    }
}
