/*
 * Declares mode enums for capture, update and series data transfer, and a nested helper class
 * whose static methods each pass straight through to one base-library call for integer parsing,
 * byte conversion, string splitting and trimming, or building System.Drawing colors. The methods
 * keep no state and do not call one another, so they can be used in any order.
 */
using System.Drawing;
using System.Globalization;
using WelmeBex.Resources.General;
namespace Charting
{
    public enum CaptureMode { None = 0, Single = 1, Continuous = 2 };
    public enum UpdateMode { Auto = 0, Manual = 1 };
    /// <summary>
    /// Defines how the data series expects to get data
    /// </summary>
    public enum TransferMode
    {
        /// <summary>
        /// The display text for each member is looked up through a StringsKeys value given as a
        /// cast integer.
        /// </summary>
        [GeneralResourcefulDescriptionAttribute((StringsKeys)867)]
        Asynchronous = 0,

        [GeneralResourcefulDescriptionAttribute((StringsKeys)878)]
        SynchronousToPidFrame = 1
    }

    public static class ConversionHelpers
    {
        internal class Converters
        {
            public Converters() { }
            /// <summary>
            /// On failure this returns false and sets result to 0 rather than throwing, unlike the
            /// ParseInt32 variants below.
            /// </summary>
            internal static bool TryParseInt32(string text, System.Globalization.NumberStyles styles, System.IFormatProvider provider, out System.Int32 result) { return System.Int32.TryParse(text, styles, provider, out result); }
            internal static System.Byte[] GetInt32Bytes(System.Int32 value) { return System.BitConverter.GetBytes(value); }
            /// <summary>
            /// The object argument is cast to string, so passing a non-string throws
            /// InvalidCastException and passing null throws NullReferenceException.
            /// </summary>
            internal static System.String[] SplitString(System.Object text, System.Char[] separators) { return ((System.String)text).Split(separators); }
            internal static System.String TrimString(System.Object text) { return ((System.String)text).Trim(); }
            internal static System.String RemoveFromString(System.Object text, System.Int32 startIndex, System.Int32 count) { return ((System.String)text).Remove(startIndex, count); }
            /// <summary>
            /// Convert.ToInt32 returns 0 for null, throws FormatException for non-numeric text and
            /// OverflowException outside the Int32 range.
            /// </summary>
            internal static System.Int32 ParseInt32(System.String text) { return System.Convert.ToInt32(text); }
            /// <summary>
            /// Performs the same conversion as ParseInt32, with the same null and error behaviour.
            /// </summary>
            internal static System.Int32 ParseInt32Copy(System.String text) { return System.Convert.ToInt32(text); }
            internal static System.Int32 ParseInt32Alternate(System.String text) { return System.Convert.ToInt32(text); }
            internal static System.Int32 ParseInt32Second(System.String text) { return System.Convert.ToInt32(text); }
            /// <summary>
            /// Yields four bytes in machine byte order, so on a little-endian machine 1 becomes {1,
            /// 0, 0, 0}.
            /// </summary>
            internal static System.Byte[] IntToByteArray(System.Int32 value) { return System.BitConverter.GetBytes(value); }
            /// <summary>
            /// Reads four bytes from startIndex and throws if fewer than four remain in the array.
            /// </summary>
            internal static System.UInt32 ToUInt32(System.Byte[] bytes, System.Int32 startIndex) { return System.BitConverter.ToUInt32(bytes, startIndex); }
            internal static System.Globalization.CultureInfo GetInvariantCulture() { return System.Globalization.CultureInfo.InvariantCulture; }
            internal static System.Boolean TryParseNumber(System.String text, System.Globalization.NumberStyles styles, System.IFormatProvider provider, out System.Int32 result) { return System.Int32.TryParse(text, styles, provider, out result); }
            /// <summary>
            /// Each component must lie in 0 to 255, otherwise Color.FromArgb throws
            /// ArgumentException.
            /// </summary>
            internal static System.Drawing.Color ColorFromArgbComponents(System.Int32 alpha, System.Int32 red, System.Int32 green, System.Int32 blue) { return System.Drawing.Color.FromArgb(alpha, red, green, blue); }
            /// <summary>
            /// The argument is a packed 0xAARRGGBB value, so 0xFF0000FF gives opaque blue.
            /// </summary>
            internal static System.Drawing.Color ColorFromArgb(System.Int32 argb) { return System.Drawing.Color.FromArgb(argb); }
            internal static System.Drawing.Color GetTransparentColor() { return System.Drawing.Color.Transparent; }
            /// <summary>
            /// An unrecognised name does not throw; it yields a color whose ARGB value is zero.
            /// </summary>
            internal static System.Drawing.Color ColorFromName(System.String name) { return System.Drawing.Color.FromName(name); }
        }
    }
}
