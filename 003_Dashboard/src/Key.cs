/// <summary>
/// Digits carry their own value; Backspace and Clear are negative, apart from any digit.
/// </summary>
public enum Key
{
    Zero = 0,
    One = 1,
    Two = 2,
    Three = 3,
    Four = 4,
    Five = 5,
    Six = 6,
    Seven = 7,
    Eight = 8,
    Nine = 9,
    Backspace = -1,
    Clear = -2
}
