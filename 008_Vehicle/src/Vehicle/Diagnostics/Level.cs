/*
 * Levels step by ten; default 0 matches no member.
 */
namespace Vehicle.Diagnostics
{
    public enum Level
    {
        Low = 10,
        Medium = 20,
        High = 30,
    }
}
