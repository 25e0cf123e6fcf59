using System;
using System.Collections.Generic;

using Core;

namespace Html
{
    /// <summary>
    /// Builds the HTML tables of the trouble code report.
    /// </summary>
    public static class TroubleCodeHtmlBuilder
    {
        public static IEnumerable<string> Build(TroubleCodeResults results)
        {
            // Phase B: needs the OBD core's trouble code result members.
            throw new NotImplementedException();
        }
    }
}
