using System;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// A trouble code.
    /// </summary>
    public class TroubleCode : DiagnosticReports.DiagnosticTroubleCodePart
    {
        /// <summary>
        /// The placeholder listed when a read found no codes; its status is None.
        /// </summary>
        public static readonly TroubleCode NoCodes = new TroubleCode(WelmeBex.Resources.General.Strings.NoneText, TroubleCodeType.None, CodeStatus.None, WelmeBex.Resources.General.Strings.NoTroubleCodesText, string.Empty, null);

        public TroubleCode(string code, TroubleCodeType codeType, CodeStatus status, string description, string tag, string serviceProcedures)
            : base(code, codeType, status, description, tag, serviceProcedures)
        {
        }

        public string GetCode()
        {
            return Code;
        }

        public TroubleCodeType GetCodeType()
        {
            return CodeType;
        }

        public CodeStatus GetStatus()
        {
            return Status;
        }

        public string GetDescription()
        {
            return Description;
        }
    }
}
