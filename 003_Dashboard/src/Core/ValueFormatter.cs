using System;
using System.Globalization;
using WelmeBex.Resources;

namespace Core
{
    /// <summary>
    /// Turns values into the text shown for them.
    /// </summary>
    public static class ValueFormatter
    {
        /// <summary>
        /// The display text of a value: an enum member's resource description where it has one,
        /// else the value's own text.
        /// </summary>
        public static string Format(object value)
        {
            return ResourceUtilities.GetDescription(value);
        }

        /// <summary>
        /// A test or PID number as OBD-II writes it, such as $01.
        /// </summary>
        public static string FormatId(int id)
        {
            return "$" + id.ToString("X2", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The description of a Mode 08 test; a test ID the standard does not define shows as its
        /// number.
        /// </summary>
        public static string GetDescription2(TestRecord test)
        {
            if (Enum.IsDefined(typeof(TestRecord), test))
                return Format(test);

            return FormatId((int)test);
        }
    }
}
