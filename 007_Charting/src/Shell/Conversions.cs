/*
 * Declares the static Conversions class, which has no members of its own.
 */
namespace Shell
{
    public static class Conversions
    {
    }
}
