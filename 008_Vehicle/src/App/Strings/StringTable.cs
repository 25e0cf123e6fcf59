/*
 * Turns fixed ten-byte slices of one shared byte array into text with one shared encoding, one
 * static accessor per slice, each naming its own start offset. Both the array and the encoding
 * come from static members of this partial class that are typed loosely and cast on every call, so
 * both must hold a byte[] and an Encoding before the first accessor runs. Nothing is cached: each
 * call decodes its bytes again and hands back the resulting string boxed as object, which callers
 * cast back to string. The slices sit at scattered offsets, and several lie directly against one
 * another.
 */
using System.Text;

namespace App.Strings
{
	internal sealed partial class StringTable
	{
		/// <summary>
		/// Covers bytes 105316 through 105325: with start 105316 and count 10 the last index read
		/// is 105316 + 10 - 1, so the array must be at least 105326 bytes long or GetString throws
		/// ArgumentOutOfRangeException rather than returning shorter text.
		/// </summary>
		internal static object DecodedText001()
		{
			// A null encoding member casts to a null Encoding, and calling GetString on it throws
			// NullReferenceException. A member holding some other type makes the cast throw
			// InvalidCastException. A null array makes GetString throw ArgumentNullException, so
			// no accessor can produce a fallback value.
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 105316, 10);
		}

		/// <summary>
		/// Covers 105538 to 105547, which starts 212 bytes after the previous slice ends at 105326.
		/// The bytes between the two are not read by either accessor.
		/// </summary>
		internal static object DecodedText002()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 105538, 10);
		}

		/// <summary>
		/// The number of characters returned depends on the encoding, not on the fixed byte count.
		/// Ten bytes yield ten characters in a one-byte-per-character encoding and five in UTF-16.
		/// In UTF-8, a multibyte sequence cut at either edge of the slice is decoded under that
		/// encoding's fallback rules rather than completed from neighbouring bytes.
		/// </summary>
		internal static object DecodedText003()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 105652, 10);
		}

		/// <summary>
		/// Covers 105988 to 105997. As in every accessor here, the object returned is a string at
		/// run time, so a (string) cast by the caller succeeds whenever the call itself succeeds.
		/// </summary>
		internal static object DecodedText004()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 105988, 10);
		}

		/// <summary>
		/// Covers 106260 to 106269. A second call decodes the same ten bytes again rather than
		/// reusing the first result, so calling it inside a loop repeats the decoding work each
		/// time.
		/// </summary>
		internal static object DecodedText005()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 106260, 10);
		}

		/// <summary>
		/// Covers 106426 to 106435, 156 bytes past the end of the slice before it.
		/// </summary>
		internal static object DecodedText006()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 106426, 10);
		}

		/// <summary>
		/// Covers 106608 to 106617.
		/// </summary>
		internal static object DecodedText007()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 106608, 10);
		}

		/// <summary>
		/// Covers 106872 to 106881.
		/// </summary>
		internal static object DecodedText008()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 106872, 10);
		}

		/// <summary>
		/// Starts at 106932, exactly where DecodedText133's slice (106922 to 106931) ends, so the
		/// two accessors read back-to-back bytes. Moving either start toward the other would make
		/// them share bytes.
		/// </summary>
		internal static object DecodedText009()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 106932, 10);
		}

		/// <summary>
		/// Covers 107034 to 107043.
		/// </summary>
		internal static object DecodedText010()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 107034, 10);
		}

		/// <summary>
		/// Covers 107130 to 107139.
		/// </summary>
		internal static object DecodedText011()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 107130, 10);
		}

		/// <summary>
		/// Covers 107268 to 107277.
		/// </summary>
		internal static object DecodedText012()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 107268, 10);
		}

		/// <summary>
		/// Covers 107500 to 107509, 222 bytes past the previous slice's end at 107278.
		/// </summary>
		internal static object DecodedText013()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 107500, 10);
		}

		internal static object DecodedText014()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 107678, 10);
		}

		/// <summary>
		/// Covers 107774 to 107783.
		/// </summary>
		internal static object DecodedText015()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 107774, 10);
		}

		internal static object DecodedText016()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 107936, 10);
		}

		/// <summary>
		/// Covers 108084 to 108093.
		/// </summary>
		internal static object DecodedText017()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 108084, 10);
		}

		internal static object DecodedText018()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 108258, 10);
		}

		/// <summary>
		/// Covers 108328 to 108337, only 60 bytes past DecodedText018's slice end at 108268.
		/// </summary>
		internal static object DecodedText019()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 108328, 10);
		}

		/// <summary>
		/// Covers 108378 to 108387. The next accessor starts at 108774, leaving a 386-byte stretch
		/// between them.
		/// </summary>
		internal static object DecodedText020()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 108378, 10);
		}

		internal static object DecodedText021()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 108774, 10);
		}

		internal static object DecodedText022()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 108902, 10);
		}

		/// <summary>
		/// Covers 108952 to 108961. The next slice begins at 108992, 30 bytes after this one ends.
		/// </summary>
		internal static object DecodedText023()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 108952, 10);
		}

		internal static object DecodedText024()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 108992, 10);
		}

		internal static object DecodedText025()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 109126, 10);
		}

		/// <summary>
		/// Covers 109284 to 109293.
		/// </summary>
		internal static object DecodedText026()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 109284, 10);
		}

		internal static object DecodedText027()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 109378, 10);
		}

		internal static object DecodedText028()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 109556, 10);
		}

		internal static object DecodedText029()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 109770, 10);
		}

		internal static object DecodedText030()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 109870, 10);
		}

		/// <summary>
		/// Covers 110126 to 110135.
		/// </summary>
		internal static object DecodedText031()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 110126, 10);
		}

		internal static object DecodedText032()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 110250, 10);
		}

		internal static object DecodedText033()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 110350, 10);
		}

		/// <summary>
		/// Starts at 110410, immediately after DecodedText147's slice 110400 to 110409. The two are
		/// numbered far apart but read adjacent bytes.
		/// </summary>
		internal static object DecodedText034()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 110410, 10);
		}

		/// <summary>
		/// Covers 110618 to 110627. The next accessor starts at 111402, 784 bytes further on, which
		/// is the largest step between consecutive accessors in the run from DecodedText001 to
		/// DecodedText085.
		/// </summary>
		internal static object DecodedText035()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 110618, 10);
		}

		/// <summary>
		/// Covers 111402 to 111411.
		/// </summary>
		internal static object DecodedText036()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 111402, 10);
		}

		internal static object DecodedText037()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 111630, 10);
		}

		internal static object DecodedText038()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 111900, 10);
		}

		internal static object DecodedText039()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 112176, 10);
		}

		internal static object DecodedText040()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 112264, 10);
		}

		/// <summary>
		/// Covers 112478 to 112487.
		/// </summary>
		internal static object DecodedText041()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 112478, 10);
		}

		internal static object DecodedText042()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 112698, 10);
		}

		internal static object DecodedText043()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 112988, 10);
		}

		internal static object DecodedText044()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 113256, 10);
		}

		internal static object DecodedText045()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 113408, 10);
		}

		/// <summary>
		/// Covers 113654 to 113663.
		/// </summary>
		internal static object DecodedText046()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 113654, 10);
		}

		internal static object DecodedText047()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 113874, 10);
		}

		internal static object DecodedText048()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 114124, 10);
		}

		internal static object DecodedText049()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 114382, 10);
		}

		internal static object DecodedText050()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 114560, 10);
		}

		internal static object DecodedText051()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 114728, 10);
		}

		/// <summary>
		/// Covers 114772 to 114781, starting 44 bytes after DecodedText051's start at 114728.
		/// </summary>
		internal static object DecodedText052()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 114772, 10);
		}

		internal static object DecodedText053()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 114838, 10);
		}

		internal static object DecodedText054()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 115156, 10);
		}

		internal static object DecodedText055()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 115226, 10);
		}

		/// <summary>
		/// Covers 115518 to 115527.
		/// </summary>
		internal static object DecodedText056()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 115518, 10);
		}

		/// <summary>
		/// Starts at 115766, directly after DecodedText216's slice 115756 to 115765.
		/// </summary>
		internal static object DecodedText057()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 115766, 10);
		}

		internal static object DecodedText058()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 115822, 10);
		}

		internal static object DecodedText059()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 115982, 10);
		}

		internal static object DecodedText060()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 116220, 10);
		}

		/// <summary>
		/// Covers 116452 to 116461.
		/// </summary>
		internal static object DecodedText061()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 116452, 10);
		}

		internal static object DecodedText062()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 116616, 10);
		}

		internal static object DecodedText063()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 116858, 10);
		}

		/// <summary>
		/// Covers 116992 to 117001. DecodedText123's slice (117096 to 117105) fills the space just
		/// before the next accessor in this run.
		/// </summary>
		internal static object DecodedText064()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 116992, 10);
		}

		/// <summary>
		/// Starts at 117106, right where DecodedText123's slice ends at 117105.
		/// </summary>
		internal static object DecodedText065()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 117106, 10);
		}

		internal static object DecodedText066()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 117222, 10);
		}

		internal static object DecodedText067()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 117516, 10);
		}

		internal static object DecodedText068()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 117738, 10);
		}

		/// <summary>
		/// Covers 117822 to 117831.
		/// </summary>
		internal static object DecodedText069()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 117822, 10);
		}

		internal static object DecodedText070()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 117930, 10);
		}

		internal static object DecodedText071()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 118154, 10);
		}

		internal static object DecodedText072()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 118220, 10);
		}

		internal static object DecodedText073()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 118288, 10);
		}

		/// <summary>
		/// Covers 118432 to 118441.
		/// </summary>
		internal static object DecodedText074()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 118432, 10);
		}

		internal static object DecodedText075()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 118604, 10);
		}

		internal static object DecodedText076()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 118724, 10);
		}

		internal static object DecodedText077()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 118954, 10);
		}

		internal static object DecodedText078()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 119056, 10);
		}

		/// <summary>
		/// Covers 119116 to 119125. The following accessor jumps to 119462.
		/// </summary>
		internal static object DecodedText079()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 119116, 10);
		}

		internal static object DecodedText080()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 119462, 10);
		}

		internal static object DecodedText081()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 119668, 10);
		}

		internal static object DecodedText082()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 119766, 10);
		}

		/// <summary>
		/// Covers 119814 to 119823.
		/// </summary>
		internal static object DecodedText083()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 119814, 10);
		}

		/// <summary>
		/// Starts at 119872, right after DecodedText175's slice 119862 to 119871.
		/// </summary>
		internal static object DecodedText084()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 119872, 10);
		}

		/// <summary>
		/// Starts at 120004, the highest offset in this file. For every accessor here to succeed,
		/// the array must therefore hold at least 120004 + 10 = 120014 bytes.
		/// </summary>
		internal static object DecodedText085()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 120004, 10);
		}

		/// <summary>
		/// Covers 10 to 19, the lowest start offset in this file. From this accessor on, the
		/// offsets begin again near the start of the array and mostly rise, with a few jumping far
		/// ahead.
		/// </summary>
		internal static object DecodedText086()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 10, 10);
		}

		internal static object DecodedText087()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 308, 10);
		}

		/// <summary>
		/// Covers 470 to 479.
		/// </summary>
		internal static object DecodedText088()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 470, 10);
		}

		internal static object DecodedText089()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 584, 10);
		}

		internal static object DecodedText090()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 664, 10);
		}

		internal static object DecodedText091()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 824, 10);
		}

		/// <summary>
		/// Covers 922 to 931.
		/// </summary>
		internal static object DecodedText092()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 922, 10);
		}

		internal static object DecodedText093()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 1172, 10);
		}

		internal static object DecodedText094()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 1222, 10);
		}

		internal static object DecodedText095()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 1296, 10);
		}

		/// <summary>
		/// Covers 1376 to 1385. DecodedText182's slice sits between this one and DecodedText097.
		/// </summary>
		internal static object DecodedText096()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 1376, 10);
		}

		internal static object DecodedText097()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 1532, 10);
		}

		internal static object DecodedText098()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 1736, 10);
		}

		/// <summary>
		/// Covers 104790 to 104799, far beyond its neighbours at 1736 and 2094. It ends 516 bytes
		/// before DecodedText001 begins.
		/// </summary>
		internal static object DecodedText099()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 104790, 10);
		}

		internal static object DecodedText100()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 2094, 10);
		}

		internal static object DecodedText101()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 2346, 10);
		}

		/// <summary>
		/// Covers 44380 to 44389, out of step with the neighbouring accessors near 2000 to 3000.
		/// </summary>
		internal static object DecodedText102()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 44380, 10);
		}

		/// <summary>
		/// Covers 63530 to 63539.
		/// </summary>
		internal static object DecodedText103()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 63530, 10);
		}

		internal static object DecodedText104()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 2742, 10);
		}

		internal static object DecodedText105()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 3052, 10);
		}

		internal static object DecodedText106()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 3206, 10);
		}

		internal static object DecodedText107()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 3262, 10);
		}

		/// <summary>
		/// Covers 58638 to 58647.
		/// </summary>
		internal static object DecodedText108()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 58638, 10);
		}

		internal static object DecodedText109()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 3572, 10);
		}

		internal static object DecodedText110()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 3748, 10);
		}

		internal static object DecodedText111()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 3870, 10);
		}

		/// <summary>
		/// Covers 4000 to 4009.
		/// </summary>
		internal static object DecodedText112()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 4000, 10);
		}

		internal static object DecodedText113()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 4170, 10);
		}

		internal static object DecodedText114()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 4290, 10);
		}

		internal static object DecodedText115()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 4460, 10);
		}

		internal static object DecodedText116()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 4586, 10);
		}

		/// <summary>
		/// Covers 68244 to 68253.
		/// </summary>
		internal static object DecodedText117()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 68244, 10);
		}

		internal static object DecodedText118()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 5028, 10);
		}

		internal static object DecodedText119()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 5086, 10);
		}

		internal static object DecodedText120()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 5222, 10);
		}

		internal static object DecodedText121()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 5430, 10);
		}

		internal static object DecodedText122()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 5704, 10);
		}

		/// <summary>
		/// Covers 117096 to 117105. Its last byte sits directly before DecodedText065's start at
		/// 117106.
		/// </summary>
		internal static object DecodedText123()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 117096, 10);
		}

		internal static object DecodedText124()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 5890, 10);
		}

		internal static object DecodedText125()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 5930, 10);
		}

		internal static object DecodedText126()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 6066, 10);
		}

		internal static object DecodedText127()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 6240, 10);
		}

		internal static object DecodedText128()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 6392, 10);
		}

		internal static object DecodedText129()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 6538, 10);
		}

		internal static object DecodedText130()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 6630, 10);
		}

		/// <summary>
		/// Covers 73000 to 73009.
		/// </summary>
		internal static object DecodedText131()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 73000, 10);
		}

		internal static object DecodedText132()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 6916, 10);
		}

		/// <summary>
		/// Covers 106922 to 106931, the ten bytes directly preceding DecodedText009's slice.
		/// </summary>
		internal static object DecodedText133()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 106922, 10);
		}

		/// <summary>
		/// Covers 7310 to 7319. DecodedText137's slice ends at 7305, four bytes earlier.
		/// </summary>
		internal static object DecodedText134()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 7310, 10);
		}

		internal static object DecodedText135()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 7448, 10);
		}

		/// <summary>
		/// Starts at 7510, immediately after DecodedText148's slice 7500 to 7509.
		/// </summary>
		internal static object DecodedText136()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 7510, 10);
		}

		/// <summary>
		/// Covers 7296 to 7305, which places it before DecodedText134 in the array although it is
		/// numbered after.
		/// </summary>
		internal static object DecodedText137()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 7296, 10);
		}

		internal static object DecodedText138()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 7758, 10);
		}

		/// <summary>
		/// Covers 14202 to 14211. This lies beyond DecodedText181's start at 14060 even though this
		/// accessor is numbered earlier.
		/// </summary>
		internal static object DecodedText139()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 14202, 10);
		}

		/// <summary>
		/// Covers 69016 to 69025.
		/// </summary>
		internal static object DecodedText140()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 69016, 10);
		}

		internal static object DecodedText141()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 8262, 10);
		}

		internal static object DecodedText142()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 8582, 10);
		}

		internal static object DecodedText143()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 8636, 10);
		}

		internal static object DecodedText144()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 8758, 10);
		}

		internal static object DecodedText145()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 9034, 10);
		}

		internal static object DecodedText146()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 9176, 10);
		}

		/// <summary>
		/// Covers 110400 to 110409, directly before DecodedText034's slice.
		/// </summary>
		internal static object DecodedText147()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 110400, 10);
		}

		/// <summary>
		/// Covers 7500 to 7509, directly before DecodedText136's slice.
		/// </summary>
		internal static object DecodedText148()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 7500, 10);
		}

		internal static object DecodedText149()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 9710, 10);
		}

		internal static object DecodedText150()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 9774, 10);
		}

		internal static object DecodedText151()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 9828, 10);
		}

		internal static object DecodedText152()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 9976, 10);
		}

		/// <summary>
		/// Covers 59406 to 59415.
		/// </summary>
		internal static object DecodedText153()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 59406, 10);
		}

		/// <summary>
		/// Covers 78180 to 78189.
		/// </summary>
		internal static object DecodedText154()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 78180, 10);
		}

		internal static object DecodedText155()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 10346, 10);
		}

		/// <summary>
		/// Covers 25990 to 25999. DecodedText250's slice ends 20 bytes earlier, at 25969.
		/// </summary>
		internal static object DecodedText156()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 25990, 10);
		}

		/// <summary>
		/// Covers 44056 to 44065.
		/// </summary>
		internal static object DecodedText157()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 44056, 10);
		}

		internal static object DecodedText158()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 10754, 10);
		}

		internal static object DecodedText159()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 10894, 10);
		}

		internal static object DecodedText160()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 63046, 10);
		}

		/// <summary>
		/// Covers 11184 to 11193.
		/// </summary>
		internal static object DecodedText161()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 11184, 10);
		}

		/// <summary>
		/// Covers 11174 to 11183, ending exactly where DecodedText161 begins, so the
		/// higher-numbered accessor reads the earlier bytes.
		/// </summary>
		internal static object DecodedText162()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 11174, 10);
		}

		internal static object DecodedText163()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 11560, 10);
		}

		/// <summary>
		/// Covers 84088 to 84097.
		/// </summary>
		internal static object DecodedText164()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 84088, 10);
		}

		internal static object DecodedText165()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 11922, 10);
		}

		internal static object DecodedText166()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 11998, 10);
		}

		internal static object DecodedText167()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 12078, 10);
		}

		internal static object DecodedText168()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 12228, 10);
		}

		internal static object DecodedText169()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 12348, 10);
		}

		/// <summary>
		/// Covers 12450 to 12459.
		/// </summary>
		internal static object DecodedText170()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 12450, 10);
		}

		internal static object DecodedText171()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 12538, 10);
		}

		internal static object DecodedText172()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 12640, 10);
		}

		internal static object DecodedText173()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 12872, 10);
		}

		internal static object DecodedText174()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 13008, 10);
		}

		/// <summary>
		/// Covers 119862 to 119871, the ten bytes just before DecodedText084's slice.
		/// </summary>
		internal static object DecodedText175()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 119862, 10);
		}

		internal static object DecodedText176()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 13466, 10);
		}

		/// <summary>
		/// Covers 73748 to 73757.
		/// </summary>
		internal static object DecodedText177()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 73748, 10);
		}

		/// <summary>
		/// Covers 50990 to 50999.
		/// </summary>
		internal static object DecodedText178()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 50990, 10);
		}

		internal static object DecodedText179()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 13856, 10);
		}

		internal static object DecodedText180()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 13988, 10);
		}

		internal static object DecodedText181()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 14060, 10);
		}

		/// <summary>
		/// Covers 1410 to 1419, which lies between DecodedText096's slice (1376 to 1385) and
		/// DecodedText097's start at 1532.
		/// </summary>
		internal static object DecodedText182()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 1410, 10);
		}

		/// <summary>
		/// Covers 17358 to 17367.
		/// </summary>
		internal static object DecodedText183()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 17358, 10);
		}

		/// <summary>
		/// Covers 34732 to 34741.
		/// </summary>
		internal static object DecodedText184()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 34732, 10);
		}

		internal static object DecodedText185()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 14848, 10);
		}

		internal static object DecodedText186()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 14898, 10);
		}

		internal static object DecodedText187()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 15142, 10);
		}

		internal static object DecodedText188()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 15258, 10);
		}

		internal static object DecodedText189()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 15620, 10);
		}

		/// <summary>
		/// Covers 30412 to 30421.
		/// </summary>
		internal static object DecodedText190()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 30412, 10);
		}

		/// <summary>
		/// Covers 59130 to 59139.
		/// </summary>
		internal static object DecodedText191()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 59130, 10);
		}

		internal static object DecodedText192()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 16324, 10);
		}

		internal static object DecodedText193()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 16492, 10);
		}

		internal static object DecodedText194()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 16668, 10);
		}

		internal static object DecodedText195()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 16762, 10);
		}

		internal static object DecodedText196()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 16936, 10);
		}

		internal static object DecodedText197()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 17074, 10);
		}

		internal static object DecodedText198()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 17286, 10);
		}

		internal static object DecodedText199()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 17436, 10);
		}

		/// <summary>
		/// Covers 17480 to 17489.
		/// </summary>
		internal static object DecodedText200()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 17480, 10);
		}

		internal static object DecodedText201()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 17626, 10);
		}

		/// <summary>
		/// Covers 17740 to 17749. DecodedText221's slice ends at 17735, four bytes before this
		/// start.
		/// </summary>
		internal static object DecodedText202()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 17740, 10);
		}

		internal static object DecodedText203()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 18090, 10);
		}

		internal static object DecodedText204()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 18372, 10);
		}

		internal static object DecodedText205()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 18534, 10);
		}

		internal static object DecodedText206()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 18624, 10);
		}

		internal static object DecodedText207()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 18740, 10);
		}

		internal static object DecodedText208()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 18880, 10);
		}

		internal static object DecodedText209()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 18962, 10);
		}

		/// <summary>
		/// Covers 19158 to 19167.
		/// </summary>
		internal static object DecodedText210()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 19158, 10);
		}

		internal static object DecodedText211()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 19280, 10);
		}

		internal static object DecodedText212()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 19384, 10);
		}

		internal static object DecodedText213()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 19438, 10);
		}

		internal static object DecodedText214()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 19788, 10);
		}

		internal static object DecodedText215()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 19984, 10);
		}

		/// <summary>
		/// Covers 115756 to 115765, directly before DecodedText057's slice.
		/// </summary>
		internal static object DecodedText216()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 115756, 10);
		}

		internal static object DecodedText217()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 20398, 10);
		}

		internal static object DecodedText218()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 20512, 10);
		}

		internal static object DecodedText219()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 20604, 10);
		}

		internal static object DecodedText220()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 20708, 10);
		}

		/// <summary>
		/// Covers 17726 to 17735. It stops four bytes short of DecodedText202 and does not share
		/// any byte with it.
		/// </summary>
		internal static object DecodedText221()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 17726, 10);
		}

		internal static object DecodedText222()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 21046, 10);
		}

		internal static object DecodedText223()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 21412, 10);
		}

		internal static object DecodedText224()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 21618, 10);
		}

		internal static object DecodedText225()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 21698, 10);
		}

		internal static object DecodedText226()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 21928, 10);
		}

		internal static object DecodedText227()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 22192, 10);
		}

		internal static object DecodedText228()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 22390, 10);
		}

		/// <summary>
		/// Covers 101714 to 101723.
		/// </summary>
		internal static object DecodedText229()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 101714, 10);
		}

		internal static object DecodedText230()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 22906, 10);
		}

		internal static object DecodedText231()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 23034, 10);
		}

		/// <summary>
		/// Covers 62098 to 62107.
		/// </summary>
		internal static object DecodedText232()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 62098, 10);
		}

		internal static object DecodedText233()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 23312, 10);
		}

		internal static object DecodedText234()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 23438, 10);
		}

		internal static object DecodedText235()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 23600, 10);
		}

		internal static object DecodedText236()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 23682, 10);
		}

		internal static object DecodedText237()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 23812, 10);
		}

		internal static object DecodedText238()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 23938, 10);
		}

		/// <summary>
		/// Covers 24142 to 24151.
		/// </summary>
		internal static object DecodedText239()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 24142, 10);
		}

		internal static object DecodedText240()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 24242, 10);
		}

		internal static object DecodedText241()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 24322, 10);
		}

		internal static object DecodedText242()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 24662, 10);
		}

		internal static object DecodedText243()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 24862, 10);
		}

		internal static object DecodedText244()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 24984, 10);
		}

		/// <summary>
		/// Covers 25234 to 25243.
		/// </summary>
		internal static object DecodedText245()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 25234, 10);
		}

		internal static object DecodedText246()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 25290, 10);
		}

		internal static object DecodedText247()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 25508, 10);
		}

		internal static object DecodedText248()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 25552, 10);
		}

		internal static object DecodedText249()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 25662, 10);
		}

		/// <summary>
		/// Covers 25960 to 25969. Twenty bytes then separate it from DecodedText156's slice at
		/// 25990.
		/// </summary>
		internal static object DecodedText250()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 25960, 10);
		}

		internal static object DecodedText251()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 26310, 10);
		}

		internal static object DecodedText252()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 26460, 10);
		}

		/// <summary>
		/// Covers 26548 to 26557.
		/// </summary>
		internal static object DecodedText253()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 26548, 10);
		}

		internal static object DecodedText254()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 26684, 10);
		}

		internal static object DecodedText255()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 26922, 10);
		}

		/// <summary>
		/// Covers 93180 to 93189. This offset is well inside the 120014-byte minimum that
		/// DecodedText085 already requires, so it adds no further length requirement on the array.
		/// </summary>
		internal static object DecodedText256()
		{
			return ((Encoding)textEncoding).GetString((byte[])encodedBytes, 93180, 10);
		}
	}
}
