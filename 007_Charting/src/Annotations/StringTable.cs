namespace Annotations
{
	/// <summary>
	/// The part's hidden strings. Each getter returns a placeholder made from its own name, so the
	/// keys, file names and captions that the callers read from it stay distinct.
	/// </summary>
	internal sealed class StringTable
	{
		internal static object GetNotFoundText() { return "GetNotFoundText"; }
		internal static string GetText96Len14() { return "GetText96Len14"; }
		internal static object GetText136Len6() { return "GetText136Len6"; }
		internal static string GetText522Len12() { return "GetText522Len12"; }
		internal static object GetText556Len40() { return "GetText556Len40"; }
		internal static string GetText658Len2() { return "GetText658Len2"; }
		internal static string GetText1386Len16() { return "GetText1386Len16"; }
		internal static string GetText1434Len76() { return "GetText1434Len76"; }
		internal static string GetText1510Len36() { return "GetText1510Len36"; }
		internal static string GetText2000Len22() { return "GetText2000Len22"; }
		internal static string GetText2214Len22() { return "GetText2214Len22"; }
		internal static string GetText2518Len22() { return "GetText2518Len22"; }
		internal static string GetText4252Len26() { return "GetText4252Len26"; }
		internal static string GetText4346Len8() { return "GetText4346Len8"; }
		internal static string GetText4578Len16() { return "GetText4578Len16"; }
		internal static object GetText4676Len8() { return "GetText4676Len8"; }
		internal static string GetText4684Len42() { return "GetText4684Len42"; }
		internal static object GetText5236Len146() { return "GetText5236Len146"; }
		internal static object GetText5710Len22() { return "GetText5710Len22"; }
		internal static object GetText6022Len16() { return "GetText6022Len16"; }
		internal static string GetText6040Len24() { return "GetText6040Len24"; }
		internal static object GetText6356Len16() { return "GetText6356Len16"; }
		internal static string GetText6906Len32() { return "GetText6906Len32"; }
		internal static object GetText6978Len6() { return "GetText6978Len6"; }
		internal static string GetText7110Len16() { return "GetText7110Len16"; }
		internal static string GetText7286Len26() { return "GetText7286Len26"; }
		internal static string GetText8986Len12() { return "GetText8986Len12"; }
		internal static object GetText9302Len48() { return "GetText9302Len48"; }
		internal static object GetText9518Len18() { return "GetText9518Len18"; }
		internal static object GetText10474Len108() { return "GetText10474Len108"; }
		internal static string GetText11212Len24() { return "GetText11212Len24"; }
	}
}
