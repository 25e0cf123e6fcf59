/*
 * Each method decodes one fixed slice of the shared byte array encodedBytes into text, using the
 * Encoding held in the shared field textEncoding, and returns it typed as object. Every method
 * here follows the same path: cast both shared fields, call Encoding.GetString with a hard-coded
 * byte offset and byte count, and hand back the new string. The methods only read the two fields
 * and never write them, so those fields must already hold an Encoding and a byte array before any
 * method runs. Every slice here is 10 bytes long except the one at 88050, which is 96 bytes. All
 * offsets are even, and the number in each method name equals the offset that method passes.
 */
using System.Text;

namespace App.Strings
{
    sealed partial class StringTable
    {
        /// <summary>
        /// Decodes bytes 54188 through 54197 of encodedBytes. The third argument of GetString is a
        /// byte count, not a character count, so the slice always ends at offset plus 10. The
        /// result is typed as object, so callers must cast it to string before using string
        /// members.
        /// </summary>
        internal static object TextAt54188 () {
            // Both casts are checked at run time. If textEncoding holds something other than an
            // Encoding, or encodedBytes something other than a byte array, an InvalidCastException
            // is thrown. A null encodedBytes makes GetString throw ArgumentNullException, and a
            // null textEncoding makes the call itself fail with NullReferenceException.
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 54188, 10);
        }

        /// <summary>
        /// Reads bytes 54338 to 54347. Nothing is cached: every call decodes the bytes again and
        /// returns a string built from them, so repeated calls repeat the decoding work.
        /// </summary>
        internal static object TextAt54338 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 54338, 10);
        }

        /// <summary>
        /// The number of characters returned depends on textEncoding, not on this code. For
        /// example, a two-byte-per-character encoding such as UTF-16 turns these 10 bytes at 54424
        /// into 5 characters, while a one-byte-per-character encoding yields 10.
        /// </summary>
        internal static object TextAt54424 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 54424, 10);
        }

        /// <summary>
        /// GetString requires offset plus count to stay within the array. This slice ends at 54640,
        /// so an encodedBytes shorter than 54640 bytes makes this call throw
        /// ArgumentOutOfRangeException instead of returning text.
        /// </summary>
        internal static object TextAt54630 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 54630, 10);
        }

        /// <summary>
        /// The offset 54816 is a position in bytes within encodedBytes, not a character index in
        /// the decoded text, so it does not shift when the encoding changes.
        /// </summary>
        internal static object TextAt54816 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 54816, 10);
        }

        /// <summary>
        /// Reads bytes 54976 to 54985. The same 10-byte window is used by nearly every method here,
        /// so any change to the count must be checked against the next slice's offset.
        /// </summary>
        internal static object TextAt54976 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 54976, 10);
        }

        /// <summary>
        /// Bytes 55102 to 55111 are decoded. This method keeps no state of its own, and the order
        /// in which it is called relative to the others does not affect its result.
        /// </summary>
        internal static object TextAt55102 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 55102, 10);
        }

        internal static object TextAt55160 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 55160, 10);
        }

        /// <summary>
        /// The method for 55910 is declared before those for 55640 and 55684, so declaration order
        /// here does not follow offset order. Callers reach each slice by method name, never by
        /// position in this class.
        /// </summary>
        internal static object TextAt55910 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 55910, 10);
        }

        /// <summary>
        /// Decodes bytes 55640 to 55649. The slice ends well before 55684, so the window read by
        /// the next method does not touch this one.
        /// </summary>
        internal static object TextAt55640 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 55640, 10);
        }

        internal static object TextAt55684 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 55684, 10);
        }

        /// <summary>
        /// Decodes 10 bytes from 56340. Each method names its offset in two places, the method name
        /// and the GetString argument, and the two must be changed together to keep them equal.
        /// </summary>
        internal static object TextAt56340 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 56340, 10);
        }

        internal static object TextAt56590 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 56590, 10);
        }

        internal static object TextAt56696 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 56696, 10);
        }

        internal static object TextAt56832 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 56832, 10);
        }

        /// <summary>
        /// The offset 106588 sits among methods whose offsets are near 56000. Offsets are not
        /// grouped by size in this class, so the whole file has to be searched to find the method
        /// reading a given byte position.
        /// </summary>
        internal static object TextAt106588 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 106588, 10);
        }

        /// <summary>
        /// Reads bytes 57216 to 57225. The slice at 57274 begins 48 bytes later, so this one could
        /// grow by up to 48 bytes before it reached that slice.
        /// </summary>
        internal static object TextAt57216 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 57216, 10);
        }

        /// <summary>
        /// Covers bytes 57274 to 57283, and the slice read by TextAt57284 starts at the very next
        /// byte. The two windows sit back to back, so lengthening this one by even one byte would
        /// make it overlap the next.
        /// </summary>
        internal static object TextAt57274 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 57274, 10);
        }

        internal static object TextAt57464 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 57464, 10);
        }

        internal static object TextAt57524 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 57524, 10);
        }

        internal static object TextAt57598 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 57598, 10);
        }

        /// <summary>
        /// Decodes from 57796. When the encoding uses two bytes per character, the even offset
        /// keeps the window aligned with character boundaries. An odd offset would start the read
        /// in the middle of a character.
        /// </summary>
        internal static object TextAt57796 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 57796, 10);
        }

        internal static object TextAt57962 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 57962, 10);
        }

        /// <summary>
        /// Reads bytes 58198 to 58207. No range check is done before the call; GetString itself
        /// rejects a window that runs past the end of the array.
        /// </summary>
        internal static object TextAt58198 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 58198, 10);
        }

        internal static object TextAt58452 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 58452, 10);
        }

        internal static object TextAt58628 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 58628, 10);
        }

        internal static object TextAt58820 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 58820, 10);
        }

        internal static object TextAt58972 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 58972, 10);
        }

        internal static object TextAt59120 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 59120, 10);
        }

        /// <summary>
        /// Bytes 59272 to 59281 are decoded here, and TextAt59282 continues at 59282. Taken
        /// together, the two methods read one unbroken 20-byte stretch as two separate strings.
        /// </summary>
        internal static object TextAt59272 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 59272, 10);
        }

        internal static object TextAt59332 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 59332, 10);
        }

        /// <summary>
        /// Reads bytes 59928 to 59937. The method returns object even though GetString produces a
        /// string, so a caller that needs the string type must cast it.
        /// </summary>
        internal static object TextAt59928 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 59928, 10);
        }

        internal static object TextAt60058 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 60058, 10);
        }

        internal static object TextAt60538 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 60538, 10);
        }

        /// <summary>
        /// The window 79272 to 79281 directly follows the one read by TextAt79262, which ends at
        /// 79271. The two methods sit far apart in this file but read neighbouring bytes.
        /// </summary>
        internal static object TextAt79272 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 79272, 10);
        }

        internal static object TextAt60888 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 60888, 10);
        }

        internal static object TextAt60942 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 60942, 10);
        }

        /// <summary>
        /// Decodes from 61362. A failure here, such as an exception from a too-short array, is not
        /// caught, so it propagates straight to whoever asked for the text.
        /// </summary>
        internal static object TextAt61362 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 61362, 10);
        }

        internal static object TextAt61582 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 61582, 10);
        }

        internal static object TextAt61682 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 61682, 10);
        }

        internal static object TextAt61846 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 61846, 10);
        }

        internal static object TextAt62008 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 62008, 10);
        }

        /// <summary>
        /// Reads bytes 62184 to 62193. The gap up to 62284 is not read by any method in this class.
        /// </summary>
        internal static object TextAt62184 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 62184, 10);
        }

        internal static object TextAt62284 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 62284, 10);
        }

        internal static object TextAt62346 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 62346, 10);
        }

        /// <summary>
        /// Reads bytes 62386 to 62395. The slice before it starts at 62346, so the two windows are
        /// 40 bytes apart and do not overlap.
        /// </summary>
        internal static object TextAt62386 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 62386, 10);
        }

        internal static object TextAt62536 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 62536, 10);
        }

        internal static object TextAt62632 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 62632, 10);
        }

        /// <summary>
        /// The offset 83404 appears between methods for 62632 and 63158. As elsewhere, the lookup
        /// goes by name, and this placement says nothing about the bytes next to it.
        /// </summary>
        internal static object TextAt83404 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 83404, 10);
        }

        internal static object TextAt63158 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 63158, 10);
        }

        /// <summary>
        /// 117848 is the largest offset in this class, so its slice ends at 117858. For every
        /// method here to succeed, encodedBytes must be at least 117858 bytes long.
        /// </summary>
        internal static object TextAt117848 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 117848, 10);
        }

        internal static object TextAt63784 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 63784, 10);
        }

        internal static object TextAt63890 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 63890, 10);
        }

        internal static object TextAt64126 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 64126, 10);
        }

        /// <summary>
        /// Decodes bytes 64454 to 64463. Bytes that do not form valid characters in textEncoding
        /// are handled by that encoding's own fallback rules, not by any code here.
        /// </summary>
        internal static object TextAt64454 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 64454, 10);
        }

        internal static object TextAt64520 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 64520, 10);
        }

        internal static object TextAt64834 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 64834, 10);
        }

        internal static object TextAt64964 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 64964, 10);
        }

        /// <summary>
        /// Reads from 65208, and the next slice starts at 65252, 44 bytes further on. Either offset
        /// can change without affecting the other as long as the windows stay apart.
        /// </summary>
        internal static object TextAt65208 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 65208, 10);
        }

        internal static object TextAt65252 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 65252, 10);
        }

        internal static object TextAt65474 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 65474, 10);
        }

        internal static object TextAt65542 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 65542, 10);
        }

        /// <summary>
        /// Reads bytes 65722 to 65731. The result depends only on those 10 bytes and on
        /// textEncoding, so two calls return equal strings as long as neither field changes between
        /// them.
        /// </summary>
        internal static object TextAt65722 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 65722, 10);
        }

        internal static object TextAt65942 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 65942, 10);
        }

        internal static object TextAt66078 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 66078, 10);
        }

        /// <summary>
        /// Decodes from 66504. The two casts run on every call. If either field is reassigned,
        /// later calls pick up the new values at once.
        /// </summary>
        internal static object TextAt66504 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 66504, 10);
        }

        internal static object TextAt66672 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 66672, 10);
        }

        internal static object TextAt66762 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 66762, 10);
        }

        internal static object TextAt66962 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 66962, 10);
        }

        /// <summary>
        /// Ends at byte 67201, and TextAt67202 starts at 67202. These two windows are contiguous,
        /// so this count must stay at 10 unless the other offset moves too.
        /// </summary>
        internal static object TextAt67192 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 67192, 10);
        }

        internal static object TextAt67242 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 67242, 10);
        }

        internal static object TextAt67382 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 67382, 10);
        }

        internal static object TextAt67520 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 67520, 10);
        }

        /// <summary>
        /// Reads bytes 67868 to 67877. Both the encoding and the array come from shared static
        /// fields, so every method here decodes from the same buffer with the same encoding.
        /// </summary>
        internal static object TextAt67868 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 67868, 10);
        }

        internal static object TextAt67990 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 67990, 10);
        }

        internal static object TextAt68264 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 68264, 10);
        }

        internal static object TextAt68514 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 68514, 10);
        }

        /// <summary>
        /// Reads from 68740. The slice at 68780 begins 40 bytes later, leaving 30 unread bytes
        /// between the end of this window and the start of that one.
        /// </summary>
        internal static object TextAt68740 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 68740, 10);
        }

        internal static object TextAt68780 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 68780, 10);
        }

        internal static object TextAt69006 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 69006, 10);
        }

        internal static object TextAt69104 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 69104, 10);
        }

        /// <summary>
        /// Covers 69232 to 69241. TextAt69242, declared much further down, reads the next 10 bytes
        /// with no gap, so these two methods together span bytes 69232 to 69251.
        /// </summary>
        internal static object TextAt69232 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 69232, 10);
        }

        internal static object TextAt69426 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 69426, 10);
        }

        internal static object TextAt69624 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 69624, 10);
        }

        internal static object TextAt69804 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 69804, 10);
        }

        /// <summary>
        /// Decodes bytes 70036 to 70045. The output is not trimmed or checked, so any characters
        /// the bytes decode to are returned exactly as they are.
        /// </summary>
        internal static object TextAt70036 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 70036, 10);
        }

        internal static object TextAt70212 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 70212, 10);
        }

        internal static object TextAt70266 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 70266, 10);
        }

        internal static object TextAt70388 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 70388, 10);
        }

        /// <summary>
        /// Reads from 70712. With a one-byte encoding this gives exactly 10 characters; with a
        /// two-byte encoding it gives 5.
        /// </summary>
        internal static object TextAt70712 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 70712, 10);
        }

        internal static object TextAt70844 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 70844, 10);
        }

        internal static object TextAt71028 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 71028, 10);
        }

        internal static object TextAt71266 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 71266, 10);
        }

        /// <summary>
        /// Decodes bytes 71494 to 71503. The slice read by TextAt71612, declared elsewhere in the
        /// class, begins 118 bytes after this one.
        /// </summary>
        internal static object TextAt71494 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 71494, 10);
        }

        internal static object TextAt71690 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 71690, 10);
        }

        internal static object TextAt71794 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 71794, 10);
        }

        /// <summary>
        /// Reads 10 bytes from 72398, and the next declared method reads from 72454. These nearby
        /// calls are independent, and each one decodes its own window.
        /// </summary>
        internal static object TextAt72398 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 72398, 10);
        }

        internal static object TextAt72454 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 72454, 10);
        }

        internal static object TextAt72626 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 72626, 10);
        }

        internal static object TextAt72818 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 72818, 10);
        }

        internal static object TextAt73020 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 73020, 10);
        }

        /// <summary>
        /// Decodes bytes 73210 to 73219. The count is a literal in this call, so the length of each
        /// slice is fixed in code and cannot be set by the caller.
        /// </summary>
        internal static object TextAt73210 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 73210, 10);
        }

        internal static object TextAt73318 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 73318, 10);
        }

        internal static object TextAt73408 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 73408, 10);
        }

        internal static object TextAt74038 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 74038, 10);
        }

        internal static object TextAt74212 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 74212, 10);
        }

        internal static object TextAt74306 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 74306, 10);
        }

        /// <summary>
        /// The offset 29700 sits among offsets above 74000. It reads bytes 29700 to 29709, far from
        /// its neighbours in this file.
        /// </summary>
        internal static object TextAt29700 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 29700, 10);
        }

        internal static object TextAt74492 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 74492, 10);
        }

        internal static object TextAt74634 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 74634, 10);
        }

        internal static object TextAt74776 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 74776, 10);
        }

        internal static object TextAt74946 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 74946, 10);
        }

        /// <summary>
        /// Reads bytes 75132 to 75141. As with every method here, the call does not change
        /// encodedBytes, so the order in which these methods are called does not matter.
        /// </summary>
        internal static object TextAt75132 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 75132, 10);
        }

        internal static object TextAt75260 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 75260, 10);
        }

        internal static object TextAt75736 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 75736, 10);
        }

        internal static object TextAt75884 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 75884, 10);
        }

        /// <summary>
        /// Reads 69242 to 69251, directly after the window of TextAt69232. The two offsets differ
        /// by exactly the count of 10.
        /// </summary>
        internal static object TextAt69242 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 69242, 10);
        }

        internal static object TextAt76320 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 76320, 10);
        }

        /// <summary>
        /// Covers 76508 to 76517. TextAt76528 starts at 76528, so bytes 76518 to 76527 lie between
        /// the two windows and are read by neither.
        /// </summary>
        internal static object TextAt76508 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 76508, 10);
        }

        internal static object TextAt76558 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 76558, 10);
        }

        /// <summary>
        /// The offset 16678 is one of the smallest here. Its slice is bytes 16678 to 16687,
        /// regardless of where the method sits in the file.
        /// </summary>
        internal static object TextAt16678 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 16678, 10);
        }

        internal static object TextAt76940 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 76940, 10);
        }

        internal static object TextAt29036 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 29036, 10);
        }

        /// <summary>
        /// Reads bytes 71612 to 71621. The method for 71690 reads a window 78 bytes further on.
        /// </summary>
        internal static object TextAt71612 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 71612, 10);
        }

        internal static object TextAt77590 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 77590, 10);
        }

        internal static object TextAt77768 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 77768, 10);
        }

        internal static object TextAt78170 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 78170, 10);
        }

        internal static object TextAt78254 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 78254, 10);
        }

        internal static object TextAt78396 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 78396, 10);
        }

        internal static object TextAt78488 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 78488, 10);
        }

        internal static object TextAt78660 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 78660, 10);
        }

        internal static object TextAt78872 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 78872, 10);
        }

        /// <summary>
        /// Decodes from 47756, far below the offsets declared around it. Its window ends at 47765.
        /// </summary>
        internal static object TextAt47756 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 47756, 10);
        }

        internal static object TextAt79032 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 79032, 10);
        }

        internal static object TextAt79146 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 79146, 10);
        }

        /// <summary>
        /// Covers bytes 79262 to 79271, immediately followed by the window of TextAt79272. Changing
        /// this count would shift the boundary between the two strings.
        /// </summary>
        internal static object TextAt79262 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 79262, 10);
        }

        internal static object TextAt79508 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 79508, 10);
        }

        /// <summary>
        /// Reads bytes 76528 to 76537. It sits 20 bytes after the start of the TextAt76508 window
        /// and does not overlap it.
        /// </summary>
        internal static object TextAt76528 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 76528, 10);
        }

        internal static object TextAt79908 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 79908, 10);
        }

        /// <summary>
        /// Reads 85446 to 85455. TextAt85436 ends at 85445, so the two windows are contiguous even
        /// though they are declared far apart.
        /// </summary>
        internal static object TextAt85446 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 85446, 10);
        }

        internal static object TextAt80186 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 80186, 10);
        }

        internal static object TextAt80258 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 80258, 10);
        }

        internal static object TextAt80520 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 80520, 10);
        }

        /// <summary>
        /// Starts at 59282, the byte right after the window of TextAt59272. Together they read
        /// 59272 to 59291.
        /// </summary>
        internal static object TextAt59282 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 59282, 10);
        }

        internal static object TextAt80988 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 80988, 10);
        }

        internal static object TextAt81050 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 81050, 10);
        }

        internal static object TextAt81300 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 81300, 10);
        }

        internal static object TextAt81522 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 81522, 10);
        }

        internal static object TextAt81622 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 81622, 10);
        }

        internal static object TextAt81902 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 81902, 10);
        }

        internal static object TextAt82000 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82000, 10);
        }

        internal static object TextAt82092 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82092, 10);
        }

        /// <summary>
        /// The offset 96700 is declared among offsets near 82000. It reads bytes 96700 to 96709.
        /// </summary>
        internal static object TextAt96700 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 96700, 10);
        }

        internal static object TextAt82542 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82542, 10);
        }

        internal static object TextAt82572 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82572, 10);
        }

        internal static object TextAt82684 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82684, 10);
        }

        /// <summary>
        /// Reads 82868 to 82877. TextAt82878 begins at the next byte, so these two windows form one
        /// 20-byte run split into two strings.
        /// </summary>
        internal static object TextAt82868 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82868, 10);
        }

        internal static object TextAt82960 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82960, 10);
        }

        /// <summary>
        /// Covers 82878 to 82887, declared after the method for 82960 despite its lower offset.
        /// TextAt82898 starts 10 bytes after this window ends, leaving bytes 82888 to 82897 unread
        /// here.
        /// </summary>
        internal static object TextAt82878 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82878, 10);
        }

        internal static object TextAt83304 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 83304, 10);
        }

        /// <summary>
        /// Reads bytes 117116 to 117125. This slice and the one at 117848 are the only ones in this
        /// class above 107000.
        /// </summary>
        internal static object TextAt117116 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 117116, 10);
        }

        internal static object TextAt83538 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 83538, 10);
        }

        internal static object TextAt83868 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 83868, 10);
        }

        internal static object TextAt84068 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 84068, 10);
        }

        internal static object TextAt84228 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 84228, 10);
        }

        internal static object TextAt84288 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 84288, 10);
        }

        /// <summary>
        /// Decodes from 14858, among offsets above 84000. Its window is bytes 14858 to 14867.
        /// </summary>
        internal static object TextAt14858 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 14858, 10);
        }

        internal static object TextAt84684 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 84684, 10);
        }

        internal static object TextAt84820 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 84820, 10);
        }

        internal static object TextAt31778 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 31778, 10);
        }

        internal static object TextAt85162 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 85162, 10);
        }

        internal static object TextAt85262 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 85262, 10);
        }

        /// <summary>
        /// Covers 85436 to 85445. TextAt85446 starts at 85446, so this window and that one touch
        /// without overlapping.
        /// </summary>
        internal static object TextAt85436 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 85436, 10);
        }

        internal static object TextAt85606 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 85606, 10);
        }

        /// <summary>
        /// 674 is the smallest offset in this class. The slice is bytes 674 to 683, so even a short
        /// encodedBytes serves this method.
        /// </summary>
        internal static object TextAt674 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 674, 10);
        }

        internal static object TextAt85964 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 85964, 10);
        }

        internal static object TextAt86106 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 86106, 10);
        }

        internal static object TextAt86460 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 86460, 10);
        }

        internal static object TextAt86516 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 86516, 10);
        }

        internal static object TextAt86814 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 86814, 10);
        }

        internal static object TextAt86976 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 86976, 10);
        }

        internal static object TextAt87108 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 87108, 10);
        }

        /// <summary>
        /// This is the only method here that reads more than 10 bytes: 96 bytes from 88050, ending
        /// before 88146. With a two-byte encoding that yields 48 characters; with a one-byte
        /// encoding, 96. The next slice starts at 88280, so the window is clear of it.
        /// </summary>
        internal static object TextAt88050 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 88050, 96);
        }

        internal static object TextAt88280 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 88280, 10);
        }

        internal static object TextAt88406 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 88406, 10);
        }

        internal static object TextAt88712 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 88712, 10);
        }

        /// <summary>
        /// Reads bytes 95232 to 95241, declared among offsets near 89000. The window does not
        /// depend on the methods around it.
        /// </summary>
        internal static object TextAt95232 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 95232, 10);
        }

        internal static object TextAt89162 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 89162, 10);
        }

        internal static object TextAt89286 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 89286, 10);
        }

        internal static object TextAt89364 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 89364, 10);
        }

        /// <summary>
        /// The offset 43070 is declared among offsets near 89000 and reads bytes 43070 to 43079.
        /// </summary>
        internal static object TextAt43070 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 43070, 10);
        }

        internal static object TextAt89764 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 89764, 10);
        }

        internal static object TextAt89976 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 89976, 10);
        }

        internal static object TextAt90154 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 90154, 10);
        }

        internal static object TextAt90324 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 90324, 10);
        }

        internal static object TextAt90454 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 90454, 10);
        }

        internal static object TextAt90592 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 90592, 10);
        }

        /// <summary>
        /// Covers 90810 to 90819. TextAt90800 reads the 10 bytes just before this window, so the
        /// two methods read one unbroken 20-byte stretch.
        /// </summary>
        internal static object TextAt90810 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 90810, 10);
        }

        internal static object TextAt91074 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 91074, 10);
        }

        /// <summary>
        /// Reads from 83274. The window ends at 83283, well before the slice at 83304.
        /// </summary>
        internal static object TextAt83274 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 83274, 10);
        }

        internal static object TextAt91200 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 91200, 10);
        }

        internal static object TextAt91328 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 91328, 10);
        }

        internal static object TextAt91472 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 91472, 10);
        }

        internal static object TextAt91724 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 91724, 10);
        }

        internal static object TextAt91796 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 91796, 10);
        }

        internal static object TextAt67202 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 67202, 10);
        }

        internal static object TextAt92204 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92204, 10);
        }

        internal static object TextAt92332 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92332, 10);
        }

        internal static object TextAt92372 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92372, 10);
        }

        internal static object TextAt92454 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92454, 10);
        }

        internal static object TextAt92520 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92520, 10);
        }

        /// <summary>
        /// Reads bytes 90800 to 90809. This window ends exactly where the TextAt90810 window
        /// begins.
        /// </summary>
        internal static object TextAt90800 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 90800, 10);
        }

        internal static object TextAt92808 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92808, 10);
        }

        internal static object TextAt92856 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92856, 10);
        }

        /// <summary>
        /// Reads 92914 to 92923. TextAt92904, declared later in the class, reads the 10 bytes just
        /// before it.
        /// </summary>
        internal static object TextAt92914 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92914, 10);
        }

        internal static object TextAt93134 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 93134, 10);
        }

        internal static object TextAt93212 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 93212, 10);
        }

        /// <summary>
        /// Decodes from 34172, far below the offsets declared around it. Its bytes are 34172 to
        /// 34181.
        /// </summary>
        internal static object TextAt34172 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 34172, 10);
        }

        internal static object TextAt93418 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 93418, 10);
        }

        internal static object TextAt93542 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 93542, 10);
        }

        internal static object TextAt93602 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 93602, 10);
        }

        internal static object TextAt93652 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 93652, 10);
        }

        internal static object TextAt93756 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 93756, 10);
        }

        internal static object TextAt93984 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 93984, 10);
        }

        internal static object TextAt94200 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 94200, 10);
        }

        internal static object TextAt94804 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 94804, 10);
        }

        internal static object TextAt94882 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 94882, 10);
        }

        internal static object TextAt95040 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 95040, 10);
        }

        internal static object TextAt95090 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 95090, 10);
        }

        /// <summary>
        /// The offset 5018 is among the lowest here. The slice is bytes 5018 to 5027.
        /// </summary>
        internal static object TextAt5018 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 5018, 10);
        }

        internal static object TextAt95434 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 95434, 10);
        }

        internal static object TextAt95582 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 95582, 10);
        }

        /// <summary>
        /// Reads 57284 to 57293, directly after TextAt57274. If that method's count grew, its
        /// window would run into this one.
        /// </summary>
        internal static object TextAt57284 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 57284, 10);
        }

        internal static object TextAt95858 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 95858, 10);
        }

        /// <summary>
        /// Covers 92904 to 92913, ending just before the TextAt92914 window begins.
        /// </summary>
        internal static object TextAt92904 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 92904, 10);
        }

        internal static object TextAt96184 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 96184, 10);
        }

        internal static object TextAt96234 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 96234, 10);
        }

        internal static object TextAt96398 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 96398, 10);
        }

        internal static object TextAt96672 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 96672, 10);
        }

        internal static object TextAt96752 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 96752, 10);
        }

        internal static object TextAt97034 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 97034, 10);
        }

        internal static object TextAt97356 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 97356, 10);
        }

        internal static object TextAt97552 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 97552, 10);
        }

        internal static object TextAt97702 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 97702, 10);
        }

        internal static object TextAt97896 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 97896, 10);
        }

        internal static object TextAt98042 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 98042, 10);
        }

        internal static object TextAt98110 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 98110, 10);
        }

        internal static object TextAt98222 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 98222, 10);
        }

        internal static object TextAt98376 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 98376, 10);
        }

        internal static object TextAt98490 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 98490, 10);
        }

        internal static object TextAt98546 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 98546, 10);
        }

        internal static object TextAt98968 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 98968, 10);
        }

        /// <summary>
        /// Decodes bytes 45514 to 45523, declared among offsets near 99000. It does not depend on
        /// the methods around it.
        /// </summary>
        internal static object TextAt45514 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 45514, 10);
        }

        internal static object TextAt99238 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 99238, 10);
        }

        /// <summary>
        /// Reads 82898 to 82907. This is the last method in the class, but its offset is not the
        /// highest; the one for 117848 reads further into the array.
        /// </summary>
        internal static object TextAt82898 () {
            return ((Encoding) textEncoding).GetString((byte[]) encodedBytes, 82898, 10);
        }
    }
}
