/*
 * ProcessStage runs Step0 to Step8 as 0–8; InternalMode is assembly-only, with UNSPECIFIED last at
 * 5.
 */
namespace Vehicle.Diagnostics
{
    public enum ProcessStage
    {
        Step0 = 0,
        Step1,
        Step2,
        Step3,
        Step4,
        Step5,
        Step6,
        Step7,
        Step8,
    }

    internal enum InternalMode
    {
        ModeA = 0,
        ModeB,
        ModeC,
        Physical,
        Functional,
        UNSPECIFIED,
    }
}
