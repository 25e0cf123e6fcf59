using System;
using Core;
using Vehicle.Diagnostics;

namespace DiagnosticReports
{
    /// <summary>
    /// A part of a trouble code: what the details view shows of it.
    /// </summary>
    public class DiagnosticTroubleCodePart
    {
        public DiagnosticTroubleCodePart(string code, TroubleCodeType codeType, CodeStatus status, string description, string tag, string serviceProcedures)
        {
            Code = code;
            CodeType = codeType;
            Status = status;
            Description = description;
            Tag = tag;
            ServiceProcedures = serviceProcedures;
        }

        /// <summary>
        /// The code as shown, such as P0301.
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// The system the code belongs to, from its first letter.
        /// </summary>
        public TroubleCodeType CodeType { get; private set; }

        /// <summary>
        /// None marks the placeholder that stands for no codes.
        /// </summary>
        public CodeStatus Status { get; private set; }

        public string Description { get; private set; }

        /// <summary>
        /// The module or source the code was read from.
        /// </summary>
        public string Tag { get; private set; }

        /// <summary>
        /// Service steps for the code; null or empty when there are none.
        /// </summary>
        public string ServiceProcedures { get; private set; }
    }
}
