using System;
using System.Linq;
using System.Text;

namespace App.Activation
{
	/// <summary>
	/// Checks and formats the keys typed in the activation pages. A key is read without its dashes
	/// and white space; what is left must be upper-case letters and digits of the key's length.
	/// </summary>
	internal static class ProductKeyFormat
	{
		private const Int32 LongKeyLength = 26;
		private const Int32 MediumKeyLength = 18;
		private const Int32 ShortKeyLength = 6;

		/// <summary>
		/// The activation code.
		/// </summary>
		internal static Boolean IsValidLongKey(String key)
		{
			return IsValidKey(key, LongKeyLength);
		}

		/// <summary>
		/// The product key.
		/// </summary>
		internal static Boolean IsValidMediumKey(String key)
		{
			return IsValidKey(key, MediumKeyLength);
		}

		/// <summary>
		/// The optional second key.
		/// </summary>
		internal static Boolean IsValidShortKey(String key)
		{
			return IsValidKey(key, ShortKeyLength);
		}

		/// <summary>
		/// The key without its dashes, in groups of groupLength joined by dashes; null gives an
		/// empty text.
		/// </summary>
		internal static String FormatWithDashes(String key, Int32 groupLength)
		{
			String plain = Plain(key);
			StringBuilder builder = new StringBuilder();
			for (Int32 i = 0; i < plain.Length; i++)
			{
				if (i > 0 && i % groupLength == 0)
				{
					builder.Append('-');
				}
				builder.Append(plain[i]);
			}
			return builder.ToString();
		}

		private static Boolean IsValidKey(String key, Int32 length)
		{
			String plain = Plain(key);
			return plain.Length == length && plain.All(c => (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'));
		}

		private static String Plain(String key)
		{
			if (key == null)
			{
				return String.Empty;
			}
			return new String(key.Where(c => c != '-' && !Char.IsWhiteSpace(c)).ToArray());
		}
	}
}
