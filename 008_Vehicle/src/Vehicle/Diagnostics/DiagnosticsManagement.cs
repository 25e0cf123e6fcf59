/*
 * Defines a fifteen-step sequence, an off/on switch and a two-choice interval whose members carry
 * display text.
 */
namespace Vehicle.Diagnostics
{
    public enum SequenceStep
    {
        /// <summary>
        /// Steps start at 1, so Step15 is 15 and default 0 names no member.
        /// </summary>
        Step1 = 1,
        Step2,
        Step3,
        Step4,
        Step5,
        Step6,
        Step7,
        Step8,
        Step9,
        Step10,
        Step11,
        Step12,
        Step13,
        Step14,
        Step15,
    }

    public enum ToggleState
    {
        Off = 0,
        On,
    }

    public enum IntervalOption
    {
        [System.ComponentModel.Description("5 minutes")]
        FiveMinutes = 0,
        [System.ComponentModel.Description("20 minutes")]
        TwentyMinutes,
    }
}
