using System;
using WelmeBex.Resources;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// The text an enum value is shown with: its description, or its name when it has none.
    /// </summary>
    internal static class EnumText
    {
        internal static string GetText(Enum value)
        {
            return ResourceUtilities.GetDescription(value);
        }
    }
}
