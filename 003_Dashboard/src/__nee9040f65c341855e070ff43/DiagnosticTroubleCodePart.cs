using System;

namespace __nee9040f65c341855e070ff43
{
    /// <summary>
    /// A part of a trouble code.
    /// </summary>
    public class DiagnosticTroubleCodePart
    {
    }
}
