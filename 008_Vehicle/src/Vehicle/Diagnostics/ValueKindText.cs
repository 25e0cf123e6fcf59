namespace Vehicle.Diagnostics
{
    /// <summary>
    /// The text shown for the kind of a test value.
    /// </summary>
    internal static class ValueKindText
    {
        internal static string getValueTypeGetterString(ValueKind kind)
        {
            return kind.ToString();
        }
    }
}
