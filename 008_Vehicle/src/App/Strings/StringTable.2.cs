/*
 * Turns fixed slices of the shared byte array encodedBytes into text. Each method casts the static
 * field textEncoding to Encoding and encodedBytes to byte[], decodes one slice at a hard-coded
 * start offset, and returns the result boxed as object. No method takes arguments, caches a result
 * or writes any state. The two static fields are therefore the only shared data, and both must
 * hold values of those types before the first call. Every slice is ten bytes long except the one
 * at 115288, which is 102 bytes. How many characters a slice yields depends on the encoding held
 * in textEncoding.
 */
using System.Text;

namespace App.Strings
{
	internal sealed partial class StringTable
	{
		/// <summary>
		/// Reads bytes 86086 through 86095, because GetString takes a start index and a count, and
		/// 86086 + 10 − 1 = 86095. The number in the method name repeats that start offset, and it
		/// is the only thing that tells these otherwise identical methods apart.
		/// </summary>
		internal static object ReadTextAt86086()
		{
			// The casts run on every call. If textEncoding holds something other than an Encoding,
			// or encodedBytes holds something other than a byte array, this line throws
			// InvalidCastException instead of returning a value.
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86086, 10);
		}

		/// <summary>
		/// Decodes 86434 through 86443. The return type is object, so a caller needs an explicit
		/// cast or ToString before it can use the value as a string.
		/// </summary>
		internal static object ReadTextAt86434()
		{
			// If textEncoding is null, the cast still succeeds and yields null, so the GetString
			// call fails with NullReferenceException. If encodedBytes is null instead, GetString
			// throws ArgumentNullException.
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86434, 10);
		}

		/// <summary>
		/// The slice 86496 through 86505 must lie wholly inside encodedBytes. GetString throws
		/// ArgumentOutOfRangeException when index plus count exceeds the array length, so this
		/// method needs an array of at least 86506 bytes.
		/// </summary>
		internal static object ReadTextAt86496()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86496, 10);
		}

		/// <summary>
		/// Covers 86794 through 86803. Nothing is cached here, so each call decodes the bytes
		/// again; a caller using the value inside a loop can keep the first result rather than
		/// calling again.
		/// </summary>
		internal static object ReadTextAt86794()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86794, 10);
		}

		/// <summary>
		/// Slice 86898 through 86907. Editing the offset or the count here changes only this
		/// method's output, because each method carries its own two literals.
		/// </summary>
		internal static object ReadTextAt86898()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86898, 10);
		}

		internal static object ReadTextAt87088()
		{
			// Decodes bytes 87088 through 87097. The start is 190 bytes past the slice read by the
			// method just above it at 86898.
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87088, 10);
		}

		internal static object ReadTextAt87194()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87194, 10);
		}

		/// <summary>
		/// Reads 87300 through 87309; the next method starts at 87354, so the 44 bytes in between
		/// are not read by either of them.
		/// </summary>
		internal static object ReadTextAt87300()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87300, 10);
		}

		internal static object ReadTextAt87354()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87354, 10);
		}

		/// <summary>
		/// Slice 87458 through 87467. Because the encoding is applied to a fixed byte count, a
		/// multi-byte encoding may produce fewer than ten characters from these ten bytes.
		/// </summary>
		internal static object ReadTextAt87458()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87458, 10);
		}

		internal static object ReadTextAt87662()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87662, 10);
		}

		/// <summary>
		/// Covers 87900 through 87909, which is the same ten-byte window width as its neighbours,
		/// with only the start offset differing.
		/// </summary>
		internal static object ReadTextAt87900()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87900, 10);
		}

		internal static object ReadTextAt87996()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87996, 10);
		}

		/// <summary>
		/// Reads 88030 through 88039, beginning 34 bytes after the slice at 87996, which ends at
		/// 88005.
		/// </summary>
		internal static object ReadTextAt88030()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88030, 10);
		}

		internal static object ReadTextAt88180()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88180, 10);
		}

		internal static object ReadTextAt88328()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88328, 10);
		}

		/// <summary>
		/// Slice 88664 through 88673. Two methods with the same offset and count would return equal
		/// text, so a duplicate offset would only repeat a value, not change one.
		/// </summary>
		internal static object ReadTextAt88664()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88664, 10);
		}

		/// <summary>
		/// Reads 89010 through 89019. The method ReadTextAt89030 further down starts ten bytes
		/// after this slice ends, so the two never share a byte.
		/// </summary>
		internal static object ReadTextAt89010()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89010, 10);
		}

		internal static object ReadTextAt89132()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89132, 10);
		}

		/// <summary>
		/// Covers 89200 through 89209. ReadTextAt89190 further down ends exactly at 89199, so that
		/// slice and this one sit back to back without overlapping.
		/// </summary>
		internal static object ReadTextAt89200()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89200, 10);
		}

		internal static object ReadTextAt89306()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89306, 10);
		}

		internal static object ReadTextAt89480()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89480, 10);
		}

		/// <summary>
		/// Decodes 89744 through 89753.
		/// </summary>
		internal static object ReadTextAt89744()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89744, 10);
		}

		internal static object ReadTextAt89870()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89870, 10);
		}

		/// <summary>
		/// Its offset 89548 is lower than the 89870 of the method above it, so the methods are not
		/// ordered by offset; a search for an offset has to go by name rather than by position in
		/// the file.
		/// </summary>
		internal static object ReadTextAt89548()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89548, 10);
		}

		/// <summary>
		/// Reads 90304 through 90313. This is the first slice at or above 90000 among the methods
		/// in this order.
		/// </summary>
		internal static object ReadTextAt90304()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90304, 10);
		}

		internal static object ReadTextAt90376()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90376, 10);
		}

		internal static object ReadTextAt90572()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90572, 10);
		}

		internal static object ReadTextAt90756()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90756, 10);
		}

		internal static object ReadTextAt90984()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90984, 10);
		}

		/// <summary>
		/// Slice 91118 through 91127. ReadTextAt91108 further down ends at 91117, one byte before
		/// this start, so the two slices are adjacent.
		/// </summary>
		internal static object ReadTextAt91118()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91118, 10);
		}

		internal static object ReadTextAt91170()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91170, 10);
		}

		internal static object ReadTextAt91246()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91246, 10);
		}

		/// <summary>
		/// Reads 91452 through 91461, and ReadTextAt91492 follows 30 bytes after this slice ends.
		/// </summary>
		internal static object ReadTextAt91452()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91452, 10);
		}

		internal static object ReadTextAt91492()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91492, 10);
		}

		internal static object ReadTextAt91776()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91776, 10);
		}

		internal static object ReadTextAt91906()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91906, 10);
		}

		internal static object ReadTextAt92114()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92114, 10);
		}

		/// <summary>
		/// Decodes 92268 through 92277.
		/// </summary>
		internal static object ReadTextAt92268()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92268, 10);
		}

		internal static object ReadTextAt92352()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92352, 10);
		}

		internal static object ReadTextAt92410()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92410, 10);
		}

		internal static object ReadTextAt92474()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92474, 10);
		}

		/// <summary>
		/// Covers 92690 through 92699. ReadTextAt92710 further down starts ten bytes after this
		/// end.
		/// </summary>
		internal static object ReadTextAt92690()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92690, 10);
		}

		internal static object ReadTextAt92788()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92788, 10);
		}

		internal static object ReadTextAt92836()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92836, 10);
		}

		/// <summary>
		/// Reads 92876 through 92885, a 40-byte step from 92836 whose slice ends at 92845.
		/// </summary>
		internal static object ReadTextAt92876()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92876, 10);
		}

		internal static object ReadTextAt93042()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93042, 10);
		}

		internal static object ReadTextAt93170()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93170, 10);
		}

		internal static object ReadTextAt93232()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93232, 10);
		}

		internal static object ReadTextAt93398()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93398, 10);
		}

		/// <summary>
		/// Slice 93518 through 93527.
		/// </summary>
		internal static object ReadTextAt93518()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93518, 10);
		}

		internal static object ReadTextAt93578()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93578, 10);
		}

		internal static object ReadTextAt93632()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93632, 10);
		}

		internal static object ReadTextAt93736()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93736, 10);
		}

		internal static object ReadTextAt93954()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93954, 10);
		}

		internal static object ReadTextAt94026()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94026, 10);
		}

		/// <summary>
		/// Decodes 94698 through 94707, 672 bytes past the start of the preceding 94026 slice. This
		/// is one of the larger jumps between neighbouring methods in this part of the file.
		/// </summary>
		internal static object ReadTextAt94698()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94698, 10);
		}

		/// <summary>
		/// Reads 94862 through 94871. ReadTextAt94852 further down ends at 94861, so the two slices
		/// touch with no gap and no shared byte.
		/// </summary>
		internal static object ReadTextAt94862()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94862, 10);
		}

		internal static object ReadTextAt94976()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94976, 10);
		}

		internal static object ReadTextAt95060()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95060, 10);
		}

		/// <summary>
		/// Offset 117494 breaks the ascending run between 95060 and 95366. A method's place in the
		/// file says nothing about where its bytes lie.
		/// </summary>
		internal static object ReadTextAt117494()
		{
			// For this call to succeed, encodedBytes needs at least 117504 bytes, which is 117494
			// + 10.
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117494, 10);
		}

		internal static object ReadTextAt95366()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95366, 10);
		}

		internal static object ReadTextAt95562()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95562, 10);
		}

		/// <summary>
		/// Reads 47900 through 47909, another slice far below its neighbours.
		/// </summary>
		internal static object ReadTextAt47900()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47900, 10);
		}

		internal static object ReadTextAt95828()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95828, 10);
		}

		internal static object ReadTextAt95944()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95944, 10);
		}

		internal static object ReadTextAt96032()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96032, 10);
		}

		internal static object ReadTextAt96214()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96214, 10);
		}

		internal static object ReadTextAt96338()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96338, 10);
		}

		/// <summary>
		/// Decodes 96568 through 96577.
		/// </summary>
		internal static object ReadTextAt96568()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96568, 10);
		}

		internal static object ReadTextAt96710()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96710, 10);
		}

		internal static object ReadTextAt96878()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96878, 10);
		}

		/// <summary>
		/// Covers 97212 through 97221.
		/// </summary>
		internal static object ReadTextAt97212()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97212, 10);
		}

		internal static object ReadTextAt97470()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97470, 10);
		}

		internal static object ReadTextAt97682()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97682, 10);
		}

		internal static object ReadTextAt97818()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97818, 10);
		}

		internal static object ReadTextAt97948()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97948, 10);
		}

		internal static object ReadTextAt98080()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98080, 10);
		}

		/// <summary>
		/// Slice 98148 through 98157, starting 58 bytes after the 98080 slice ends at 98089.
		/// </summary>
		internal static object ReadTextAt98148()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98148, 10);
		}

		internal static object ReadTextAt98266()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98266, 10);
		}

		internal static object ReadTextAt98464()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98464, 10);
		}

		internal static object ReadTextAt98516()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98516, 10);
		}

		internal static object ReadTextAt98814()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98814, 10);
		}

		internal static object ReadTextAt98996()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98996, 10);
		}

		/// <summary>
		/// Reads 99188 through 99197. ReadTextAt99110 further down ends at 99119, 68 bytes before
		/// this start.
		/// </summary>
		internal static object ReadTextAt99188()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99188, 10);
		}

		internal static object ReadTextAt99276()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99276, 10);
		}

		internal static object ReadTextAt99548()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99548, 10);
		}

		internal static object ReadTextAt99620()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99620, 10);
		}

		/// <summary>
		/// Decodes 99942 through 99951, the last slice below 100000 in the ascending run before
		/// 100058.
		/// </summary>
		internal static object ReadTextAt99942()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99942, 10);
		}

		internal static object ReadTextAt100058()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100058, 10);
		}

		internal static object ReadTextAt100192()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100192, 10);
		}

		internal static object ReadTextAt100574()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100574, 10);
		}

		internal static object ReadTextAt100786()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100786, 10);
		}

		internal static object ReadTextAt100994()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100994, 10);
		}

		/// <summary>
		/// Reads 101136 through 101145. ReadTextAt101126 further down ends at 101135, so this slice
		/// begins on the very next byte.
		/// </summary>
		internal static object ReadTextAt101136()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101136, 10);
		}

		internal static object ReadTextAt101248()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101248, 10);
		}

		internal static object ReadTextAt101310()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101310, 10);
		}

		internal static object ReadTextAt101438()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101438, 10);
		}

		internal static object ReadTextAt101638()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101638, 10);
		}

		internal static object ReadTextAt101704()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101704, 10);
		}

		/// <summary>
		/// Offset 94852 sits between 101704 and 102146 in file order. Its ten bytes end one byte
		/// before the 94862 slice read by ReadTextAt94862 above.
		/// </summary>
		internal static object ReadTextAt94852()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94852, 10);
		}

		internal static object ReadTextAt102146()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102146, 10);
		}

		internal static object ReadTextAt102282()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102282, 10);
		}

		/// <summary>
		/// Reads 24974 through 24983. ReadTextAt24882 further down covers 24882 through 24891,
		/// which lies 82 bytes earlier.
		/// </summary>
		internal static object ReadTextAt24974()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24974, 10);
		}

		internal static object ReadTextAt102818()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102818, 10);
		}

		internal static object ReadTextAt103008()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103008, 10);
		}

		/// <summary>
		/// Slice 103048 through 103057. ReadTextAt103106 further down starts 48 bytes after this
		/// slice ends.
		/// </summary>
		internal static object ReadTextAt103048()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103048, 10);
		}

		internal static object ReadTextAt103208()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103208, 10);
		}

		internal static object ReadTextAt103260()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103260, 10);
		}

		internal static object ReadTextAt103480()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103480, 10);
		}

		internal static object ReadTextAt103584()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103584, 10);
		}

		internal static object ReadTextAt103778()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103778, 10);
		}

		internal static object ReadTextAt103952()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103952, 10);
		}

		internal static object ReadTextAt104096()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104096, 10);
		}

		internal static object ReadTextAt104204()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104204, 10);
		}

		/// <summary>
		/// Decodes 29914 through 29923.
		/// </summary>
		internal static object ReadTextAt29914()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29914, 10);
		}

		internal static object ReadTextAt104670()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104670, 10);
		}

		internal static object ReadTextAt79042()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79042, 10);
		}

		internal static object ReadTextAt47656()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47656, 10);
		}

		internal static object ReadTextAt66682()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66682, 10);
		}

		internal static object ReadTextAt105306()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105306, 10);
		}

		internal static object ReadTextAt105514()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105514, 10);
		}

		/// <summary>
		/// Reads 118974 through 118983. ReadTextAt118994 further down starts ten bytes after this
		/// end.
		/// </summary>
		internal static object ReadTextAt118974()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118974, 10);
		}

		/// <summary>
		/// Covers 13876 through 13885. ReadTextAt13846 further down ends at 13855, 20 bytes
		/// earlier.
		/// </summary>
		internal static object ReadTextAt13876()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13876, 10);
		}

		internal static object ReadTextAt106250()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106250, 10);
		}

		internal static object ReadTextAt106416()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106416, 10);
		}

		internal static object ReadTextAt106598()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106598, 10);
		}

		internal static object ReadTextAt106862()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106862, 10);
		}

		internal static object ReadTextAt106912()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106912, 10);
		}

		/// <summary>
		/// Reads 654 through 663, one of the lowest offsets in this file. This is an example of why
		/// the methods cannot be assumed to run in order.
		/// </summary>
		internal static object ReadTextAt654()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 654, 10);
		}

		internal static object ReadTextAt107120()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107120, 10);
		}

		internal static object ReadTextAt107258()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107258, 10);
		}

		/// <summary>
		/// Slice 107490 through 107499. ReadTextAt107480 further down ends at 107489, so this one
		/// starts exactly where that one stops.
		/// </summary>
		internal static object ReadTextAt107490()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107490, 10);
		}

		internal static object ReadTextAt107668()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107668, 10);
		}

		/// <summary>
		/// Reads 89030 through 89039, ten bytes after the end of the 89010 slice near the top of
		/// the file.
		/// </summary>
		internal static object ReadTextAt89030()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89030, 10);
		}

		internal static object ReadTextAt107926()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107926, 10);
		}

		internal static object ReadTextAt108074()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108074, 10);
		}

		internal static object ReadTextAt108238()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108238, 10);
		}

		internal static object ReadTextAt108318()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108318, 10);
		}

		internal static object ReadTextAt108368()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108368, 10);
		}

		internal static object ReadTextAt108764()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108764, 10);
		}

		/// <summary>
		/// Decodes 91108 through 91117, directly before the 91118 slice near the top. The two
		/// together span 20 contiguous bytes, but each method still decodes its half on its own.
		/// </summary>
		internal static object ReadTextAt91108()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91108, 10);
		}

		/// <summary>
		/// Reads 107480 through 107489, the ten bytes right before the 107490 slice a few methods
		/// above.
		/// </summary>
		internal static object ReadTextAt107480()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107480, 10);
		}

		internal static object ReadTextAt108982()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108982, 10);
		}

		internal static object ReadTextAt20388()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20388, 10);
		}

		internal static object ReadTextAt109274()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109274, 10);
		}

		internal static object ReadTextAt109368()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109368, 10);
		}

		internal static object ReadTextAt109532()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109532, 10);
		}

		/// <summary>
		/// Covers 92710 through 92719.
		/// </summary>
		internal static object ReadTextAt92710()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92710, 10);
		}

		internal static object ReadTextAt109860()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109860, 10);
		}

		/// <summary>
		/// Reads 6358 through 6367. ReadTextAt6378 further down starts ten bytes after this end.
		/// </summary>
		internal static object ReadTextAt6358()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6358, 10);
		}

		internal static object ReadTextAt110240()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110240, 10);
		}

		internal static object ReadTextAt110340()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110340, 10);
		}

		internal static object ReadTextAt110390()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110390, 10);
		}

		internal static object ReadTextAt110608()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110608, 10);
		}

		internal static object ReadTextAt111392()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111392, 10);
		}

		internal static object ReadTextAt111890()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111890, 10);
		}

		internal static object ReadTextAt7954()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7954, 10);
		}

		/// <summary>
		/// Slice 112166 through 112175. ReadTextAt112186 further down begins ten bytes later.
		/// </summary>
		internal static object ReadTextAt112166()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112166, 10);
		}

		internal static object ReadTextAt112254()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112254, 10);
		}

		internal static object ReadTextAt112468()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112468, 10);
		}

		internal static object ReadTextAt44030()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44030, 10);
		}

		internal static object ReadTextAt112978()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112978, 10);
		}

		internal static object ReadTextAt113246()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113246, 10);
		}

		internal static object ReadTextAt113382()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113382, 10);
		}

		internal static object ReadTextAt113644()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113644, 10);
		}

		internal static object ReadTextAt113854()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113854, 10);
		}

		/// <summary>
		/// This is the only method with a count other than 10. It decodes 102 bytes, 115288 through
		/// 115389, and it still ends well before the next listed offset, 115632.
		/// </summary>
		internal static object ReadTextAt115288()
		{
			// Because of the larger count, this call needs encodedBytes to hold at least 115390
			// bytes. Any decoding cost or allocation here is also about ten times that of the
			// other methods.
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115288, 102);
		}

		internal static object ReadTextAt115632()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115632, 10);
		}

		internal static object ReadTextAt115806()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115806, 10);
		}

		/// <summary>
		/// Reads 22400 through 22409.
		/// </summary>
		internal static object ReadTextAt22400()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22400, 10);
		}

		internal static object ReadTextAt116084()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116084, 10);
		}

		internal static object ReadTextAt42808()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42808, 10);
		}

		internal static object ReadTextAt116482()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116482, 10);
		}

		internal static object ReadTextAt81020()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81020, 10);
		}

		/// <summary>
		/// Decodes 116982 through 116991. ReadTextAt117008 further down starts 16 bytes after this
		/// end.
		/// </summary>
		internal static object ReadTextAt116982()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116982, 10);
		}

		internal static object ReadTextAt117086()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117086, 10);
		}

		internal static object ReadTextAt117136()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117136, 10);
		}

		internal static object ReadTextAt117262()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117262, 10);
		}

		internal static object ReadTextAt117638()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117638, 10);
		}

		internal static object ReadTextAt117768()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117768, 10);
		}

		internal static object ReadTextAt117868()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117868, 10);
		}

		/// <summary>
		/// Covers 99110 through 99119, placed between 117868 and 118190 in file order.
		/// </summary>
		internal static object ReadTextAt99110()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99110, 10);
		}

		internal static object ReadTextAt118190()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118190, 10);
		}

		internal static object ReadTextAt118252()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118252, 10);
		}

		internal static object ReadTextAt118404()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118404, 10);
		}

		internal static object ReadTextAt118574()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118574, 10);
		}

		internal static object ReadTextAt118682()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118682, 10);
		}

		internal static object ReadTextAt118784()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118784, 10);
		}

		/// <summary>
		/// Reads 118994 through 118003 + 991 = 119003; that is the ten bytes directly after the
		/// 10-byte gap following the 118974 slice.
		/// </summary>
		internal static object ReadTextAt118994()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118994, 10);
		}

		internal static object ReadTextAt119096()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119096, 10);
		}

		internal static object ReadTextAt119390()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119390, 10);
		}

		internal static object ReadTextAt31848()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31848, 10);
		}

		internal static object ReadTextAt50102()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50102, 10);
		}

		internal static object ReadTextAt119786()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119786, 10);
		}

		internal static object ReadTextAt119852()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119852, 10);
		}

		internal static object ReadTextAt119954()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119954, 10);
		}

		/// <summary>
		/// 120076 is the highest offset in this file. Every method can succeed only if encodedBytes
		/// holds at least 120086 bytes.
		/// </summary>
		internal static object ReadTextAt120076()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120076, 10);
		}

		/// <summary>
		/// Reads 174 through 183, the lowest offset in this file. The lowest offsets appear near
		/// the end, not the start.
		/// </summary>
		internal static object ReadTextAt174()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 174, 10);
		}

		internal static object ReadTextAt396()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 396, 10);
		}

		internal static object ReadTextAt514()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 514, 10);
		}

		internal static object ReadTextAt71464()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71464, 10);
		}

		/// <summary>
		/// Decodes 89190 through 89199. The 89200 slice near the top begins on the next byte, so
		/// changing this count above 10 would make the two slices overlap.
		/// </summary>
		internal static object ReadTextAt89190()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89190, 10);
		}

		/// <summary>
		/// Covers 858 through 867.
		/// </summary>
		internal static object ReadTextAt858()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 858, 10);
		}

		internal static object ReadTextAt1026()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1026, 10);
		}

		internal static object ReadTextAt1200()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1200, 10);
		}

		internal static object ReadTextAt75808()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75808, 10);
		}

		internal static object ReadTextAt1362()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1362, 10);
		}

		internal static object ReadTextAt1420()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1420, 10);
		}

		internal static object ReadTextAt1580()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1580, 10);
		}

		internal static object ReadTextAt1784()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1784, 10);
		}

		internal static object ReadTextAt1992()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1992, 10);
		}

		/// <summary>
		/// Reads 40544 through 40553, placed among methods whose offsets are all below 3000.
		/// </summary>
		internal static object ReadTextAt40544()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40544, 10);
		}

		internal static object ReadTextAt2452()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2452, 10);
		}

		internal static object ReadTextAt2604()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2604, 10);
		}

		internal static object ReadTextAt2696()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2696, 10);
		}

		internal static object ReadTextAt2848()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2848, 10);
		}

		/// <summary>
		/// Slice 3156 through 3165.
		/// </summary>
		internal static object ReadTextAt3156()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3156, 10);
		}

		internal static object ReadTextAt3240()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3240, 10);
		}

		internal static object ReadTextAt3294()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3294, 10);
		}

		internal static object ReadTextAt40146()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40146, 10);
		}

		internal static object ReadTextAt3608()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3608, 10);
		}

		internal static object ReadTextAt78670()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78670, 10);
		}

		internal static object ReadTextAt3972()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3972, 10);
		}

		/// <summary>
		/// Reads 112186 through 112195, ten bytes after the 112166 slice ends at 112175.
		/// </summary>
		internal static object ReadTextAt112186()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112186, 10);
		}

		internal static object ReadTextAt4226()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4226, 10);
		}

		/// <summary>
		/// Decodes 24882 through 24891, which lies below the 24974 slice read by ReadTextAt24974
		/// above.
		/// </summary>
		internal static object ReadTextAt24882()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24882, 10);
		}

		internal static object ReadTextAt4486()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4486, 10);
		}

		internal static object ReadTextAt61978()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61978, 10);
		}

		internal static object ReadTextAt80666()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80666, 10);
		}

		/// <summary>
		/// Covers 5076 through 5085.
		/// </summary>
		internal static object ReadTextAt5076()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5076, 10);
		}

		internal static object ReadTextAt5178()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5178, 10);
		}

		internal static object ReadTextAt5398()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5398, 10);
		}

		internal static object ReadTextAt5574()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5574, 10);
		}

		internal static object ReadTextAt5748()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5748, 10);
		}

		internal static object ReadTextAt5814()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5814, 10);
		}

		internal static object ReadTextAt5920()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5920, 10);
		}

		internal static object ReadTextAt5974()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5974, 10);
		}

		/// <summary>
		/// Reads 117008 through 117017, 16 bytes after the 116982 slice ends.
		/// </summary>
		internal static object ReadTextAt117008()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117008, 10);
		}

		/// <summary>
		/// Decodes 6378 through 6387, ten bytes after the 6358 slice ends at 6367.
		/// </summary>
		internal static object ReadTextAt6378()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6378, 10);
		}

		internal static object ReadTextAt6440()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6440, 10);
		}

		internal static object ReadTextAt6590()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6590, 10);
		}

		internal static object ReadTextAt6708()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6708, 10);
		}

		internal static object ReadTextAt6886()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6886, 10);
		}

		/// <summary>
		/// Reads 101126 through 101135, which ends one byte before the 101136 slice above.
		/// </summary>
		internal static object ReadTextAt101126()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101126, 10);
		}

		internal static object ReadTextAt7260()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7260, 10);
		}

		/// <summary>
		/// Covers 13846 through 13855. Its end falls 20 bytes short of the 13876 slice.
		/// </summary>
		internal static object ReadTextAt13846()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13846, 10);
		}

		internal static object ReadTextAt7490()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7490, 10);
		}

		internal static object ReadTextAt7576()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7576, 10);
		}

		internal static object ReadTextAt7632()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7632, 10);
		}

		internal static object ReadTextAt7780()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7780, 10);
		}

		/// <summary>
		/// Reads 103106 through 103115, 48 bytes after the 103048 slice ends.
		/// </summary>
		internal static object ReadTextAt103106()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103106, 10);
		}

		internal static object ReadTextAt8232()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8232, 10);
		}

		/// <summary>
		/// Decodes 51078 through 51087, set between 8232 and 8612 in file order.
		/// </summary>
		internal static object ReadTextAt51078()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51078, 10);
		}

		internal static object ReadTextAt8612()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8612, 10);
		}

		/// <summary>
		/// Reads 8730 through 8739, the final method in this file. Like every method here, it only
		/// reads the two static fields and changes neither of them.
		/// </summary>
		internal static object ReadTextAt8730()
		{
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8730, 10);
		}
	}
}
