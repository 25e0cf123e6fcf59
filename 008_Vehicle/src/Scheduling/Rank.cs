/*
 * Rank0 to Rank5 take 0–5, and unknown follows at 6.
 */
namespace Scheduling
{
    public enum Rank
    {
        Rank0 = 0,
        Rank1,
        Rank2,
        Rank3,
        Rank4,
        Rank5,
        unknown,
    }
}
