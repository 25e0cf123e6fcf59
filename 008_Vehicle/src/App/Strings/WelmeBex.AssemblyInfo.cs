#pragma warning disable 1591

namespace App.Strings {
    internal sealed partial class StringTable {

        internal static object DecodeText12594Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12594, 14);
        }

        internal static object DecodeText6764Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6764, 10);
        }

        internal static object DecodeText33476Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33476, 12);
        }

        internal static object DecodeText13106Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13106, 16);
        }

        internal static object DecodeText108804Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108804, 14);
        }

        internal static object DecodeText87056Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87056, 18);
        }

        internal static object DecodeText55880Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55880, 20);
        }

        internal static object DecodeText22916Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22916, 12);
        }

        internal static object DecodeText5204Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5204, 18);
        }

        internal static object DecodeText93746Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93746, 6);
        }

        internal static object DecodeText39682Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39682, 10);
        }

        internal static object DecodeText68620Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68620, 18);
        }

        internal static object DecodeText4448Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4448, 12);
        }

        internal static object DecodeText4236Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4236, 12);
        }

        internal static object DecodeText99770Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99770, 8);
        }

        internal static object DecodeText3854Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3854, 6);
        }

        internal static object DecodeText74058Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74058, 6);
        }

        internal static object DecodeText3592Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3592, 6);
        }

        internal static object DecodeText3396Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3396, 4);
        }

        internal static object DecodeText60038Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60038, 10);
        }

        internal static object DecodeText12548Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12548, 16);
        }

        internal static object DecodeText80028Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80028, 14);
        }

        internal static object DecodeText2724Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2724, 10);
        }

        internal static object DecodeText2624Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2624, 8);
        }

        internal static object DecodeText103390Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103390, 14);
        }

        internal static object DecodeText19968Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19968, 12);
        }

        internal static object DecodeText104270Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104270, 14);
        }

        internal static object DecodeText17490Len42() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17490, 42);
        }

        internal static object DecodeText99600Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99600, 20);
        }

        internal static object DecodeText68434Len38() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68434, 38);
        }

        internal static object DecodeText1320Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1320, 2);
        }

        internal static object DecodeText19140Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19140, 14);
        }

        internal static object DecodeText7914Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7914, 16);
        }

        internal static object DecodeText78552Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78552, 16);
        }

        internal static object DecodeText11318Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11318, 12);
        }

        internal static object DecodeText68214Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68214, 16);
        }

        internal static object DecodeText83324Len60() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83324, 60);
        }

        internal static object DecodeText20748Len86() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20748, 86);
        }

        internal static object DecodeText22420Len36() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22420, 36);
        }

        internal static object DecodeText21708Len32() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21708, 32);
        }

        internal static object DecodeText36128Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36128, 6);
        }

        internal static object DecodeText27126Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27126, 14);
        }

        internal static object DecodeText110460Len64() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110460, 64);
        }

        internal static object DecodeText32274Len104() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 32274, 104);
        }

        internal static object DecodeText31096Len136() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31096, 136);
        }

        internal static object DecodeText26846Len76() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26846, 76);
        }

        internal static object DecodeText66154Len102() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66154, 102);
        }

        internal static object DecodeText26000Len156() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26000, 156);
        }

        internal static object DecodeText59242Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 59242, 20);
        }

        internal static object DecodeText85616Len38() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 85616, 38);
        }

        internal static object DecodeText114430Len58() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114430, 58);
        }

        internal static object DecodeText35510Len112() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35510, 112);
        }

        internal static object DecodeText38880Len34() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38880, 34);
        }

        internal static object DecodeText38468Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38468, 20);
        }

        internal static object DecodeText38140Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38140, 18);
        }

        internal static object DecodeText37906Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37906, 12);
        }

        internal static object DecodeText110174Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110174, 20);
        }

        internal static object DecodeText37508Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37508, 20);
        }

        internal static object DecodeText36700Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36700, 26);
        }

        internal static object DecodeText68482Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68482, 22);
        }

        internal static object DecodeText36010Len28() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36010, 28);
        }

        internal static object DecodeText61052Len90() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61052, 90);
        }

        internal static object DecodeText55694Len110() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55694, 110);
        }

        internal static object DecodeText45434Len80() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45434, 80);
        }

        internal static object DecodeText44040Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44040, 6);
        }

        internal static object DecodeText56842Len100() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 56842, 100);
        }

        internal static object DecodeText17368Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17368, 10);
        }

        internal static object DecodeText92530Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92530, 6);
        }

        internal static object DecodeText46464Len34() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46464, 34);
        }

        internal static object DecodeText65552Len28() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65552, 28);
        }

        internal static object DecodeText17372Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17372, 6);
        }

        internal static object DecodeText46476Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46476, 22);
        }

        internal static object DecodeText95728Len46() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95728, 46);
        }

        internal static object DecodeText52412Len90() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52412, 90);
        }

        internal static object DecodeText83620Len146() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83620, 146);
        }

        internal static object DecodeText110280Len50() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110280, 50);
        }

        internal static object DecodeText26954Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26954, 8);
        }

        internal static object DecodeText52584Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52584, 10);
        }

        internal static object DecodeText117778Len44() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117778, 44);
        }

        internal static object DecodeText35706Len46() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35706, 46);
        }

        internal static object DecodeText58472Len24() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58472, 24);
        }

        internal static object DecodeText114970Len122() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114970, 122);
        }

        internal static object DecodeText56610Len56() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 56610, 56);
        }

        internal static object DecodeText55170Len68() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55170, 68);
        }

        internal static object DecodeText2342Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2342, 2);
        }

        internal static object DecodeText13798Len30() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13798, 30);
        }

        internal static object DecodeText75226Len24() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75226, 24);
        }

        internal static object DecodeText58944Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58944, 6);
        }

        internal static object DecodeText16966Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16966, 4);
        }

        internal static object DecodeText27840Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27840, 2);
        }

        internal static object DecodeText16136Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16136, 4);
        }

        internal static object DecodeText29504Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29504, 2);
        }

        internal static object DecodeText76286Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76286, 2);
        }

        internal static object DecodeText60212Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60212, 8);
        }

        internal static object DecodeText9374Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9374, 4);
        }

        internal static object DecodeText60444Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60444, 2);
        }

        internal static object DecodeText15222Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15222, 2);
        }

        internal static object DecodeText8740Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8740, 10);
        }

        internal static object DecodeText66Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66, 4);
        }

        internal static object DecodeText8768Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8768, 6);
        }

        internal static object DecodeText101278Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101278, 22);
        }

        internal static object DecodeText112574Len30() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112574, 30);
        }

        internal static object DecodeText64464Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 64464, 26);
        }

        internal static object DecodeText101734Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101734, 22);
        }

        internal static object DecodeText41420Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 41420, 22);
        }

        internal static object DecodeText32138Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 32138, 26);
        }

        internal static object DecodeText62452Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62452, 22);
        }

        internal static object DecodeText62304Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62304, 22);
        }

        internal static object DecodeText94824Len28() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94824, 28);
        }

        internal static object DecodeText61692Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61692, 22);
        }

        internal static object DecodeText44340Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44340, 20);
        }

        internal static object DecodeText34696Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34696, 20);
        }

        internal static object DecodeText10390Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10390, 12);
        }

        internal static object DecodeText642Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 642, 12);
        }

        internal static object DecodeText12614Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12614, 22);
        }

        internal static object DecodeText72646Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 72646, 20);
        }

        internal static object DecodeText818Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 818, 4);
        }

        internal static object DecodeText59376Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 59376, 20);
        }

        internal static object DecodeText2116Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2116, 4);
        }

        internal static object DecodeText66994Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66994, 16);
        }

        internal static object DecodeText16122Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16122, 14);
        }

        internal static object DecodeText66634Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66634, 18);
        }

        internal static object DecodeText118692Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118692, 18);
        }

        internal static object DecodeText65732Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65732, 16);
        }

        internal static object DecodeText74222Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74222, 20);
        }

        internal static object DecodeText113760Len36() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113760, 36);
        }

        internal static object DecodeText118Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118, 8);
        }

        internal static object DecodeText21906Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21906, 22);
        }

        internal static object DecodeText15110Len32() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15110, 32);
        }

        internal static object DecodeText70286Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70286, 16);
        }

        internal static object DecodeText2954Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2954, 6);
        }

        internal static object DecodeText99600Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99600, 18);
        }

        internal static object DecodeText71392Len24() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71392, 24);
        }

        internal static object DecodeText71700Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71700, 8);
        }

        internal static object DecodeText1232Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1232, 8);
        }

        internal static object DecodeText73030Len70() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73030, 70);
        }

        internal static object DecodeText82222Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82222, 18);
        }

        internal static object DecodeText6Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6, 2);
        }

        internal static object DecodeText71276Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71276, 12);
        }

        internal static object DecodeText75152Len24() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75152, 24);
        }

        internal static object DecodeText74786Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74786, 18);
        }

        internal static object DecodeText74522Len30() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74522, 30);
        }

        internal static object DecodeText106224Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106224, 26);
        }

        internal static object DecodeText73920Len32() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73920, 32);
        }

        internal static object DecodeText23184Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23184, 12);
        }

        internal static object DecodeText76024Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76024, 22);
        }

        internal static object DecodeText62Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62, 2);
        }

        internal static object DecodeText44Len2() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44, 2);
        }

        internal static object DecodeText27230Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27230, 4);
        }

        internal static object DecodeText4978Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4978, 4);
        }

        internal static object DecodeText27250Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27250, 6);
        }

        internal static object DecodeText44496Len98() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44496, 98);
        }

        internal static object DecodeText21708Len30() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21708, 30);
        }

        internal static object DecodeText78690Len38() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78690, 38);
        }

        internal static object DecodeText27474Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27474, 18);
        }

        internal static object DecodeText45746Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45746, 8);
        }

        internal static object DecodeText80084Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80084, 12);
        }

        internal static object DecodeText80414Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80414, 16);
        }

        internal static object DecodeText1794Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1794, 10);
        }

        internal static object DecodeText19010Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19010, 10);
        }

        internal static object DecodeText81730Len52() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81730, 52);
        }

        internal static object DecodeText28076Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28076, 16);
        }

        internal static object DecodeText97366Len94() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97366, 94);
        }

        internal static object DecodeText82694Len80() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82694, 80);
        }

        internal static object DecodeText106354Len62() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106354, 62);
        }

        internal static object DecodeText103962Len42() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103962, 42);
        }

        internal static object DecodeText37820Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37820, 12);
        }

        internal static object DecodeText102336Len54() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102336, 54);
        }

        internal static object DecodeText5676Len28() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5676, 28);
        }

        internal static object DecodeText96418Len140() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96418, 140);
        }

        internal static object DecodeText107388Len92() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107388, 92);
        }

        internal static object DecodeText90548Len24() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90548, 24);
        }

        internal static object DecodeText12358Len18() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12358, 18);
        }

        internal static object DecodeText86852Len36() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86852, 36);
        }

        internal static object DecodeText91638Len86() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91638, 86);
        }

        internal static object DecodeText95110Len122() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95110, 122);
        }

        internal static object DecodeText20178Len122() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20178, 122);
        }

        internal static object DecodeText98286Len90() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98286, 90);
        }

        internal static object DecodeText97054Len140() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97054, 140);
        }

        internal static object DecodeText101024Len74() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101024, 74);
        }

        internal static object DecodeText63056Len92() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 63056, 92);
        }

        internal static object DecodeText103308Len82() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103308, 82);
        }

        internal static object DecodeText102186Len96() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102186, 96);
        }

        internal static object DecodeText105436Len78() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105436, 78);
        }

        internal static object DecodeText104876Len62() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104876, 62);
        }

        internal static object DecodeText107150Len28() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107150, 28);
        }

        internal static object DecodeText110420Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110420, 20);
        }

        internal static object DecodeText16136Len24() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16136, 24);
        }

        internal static object DecodeText92730Len38() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92730, 38);
        }

        internal static object DecodeText8882Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8882, 16);
        }

        internal static object DecodeText91822Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91822, 26);
        }

        internal static object DecodeText77336Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77336, 14);
        }

        internal static object DecodeText108226Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108226, 12);
        }

        internal static object DecodeText6944Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6944, 22);
        }

        internal static object DecodeText1260Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1260, 8);
        }

        internal static object DecodeText25192Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25192, 16);
        }

        internal static object DecodeText108730Len34() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108730, 34);
        }

        internal static object DecodeText52894Len56() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52894, 56);
        }

        internal static object DecodeText112708Len220() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112708, 220);
        }

        internal static object DecodeText73768Len56() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73768, 56);
        }

        internal static object DecodeText71814Len564() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71814, 564);
        }

        internal static object DecodeText28636Len206() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28636, 206);
        }

        internal static object DecodeText59416Len502() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 59416, 502);
        }

        internal static object DecodeText55932Len398() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55932, 398);
        }

        internal static object DecodeText29046Len290() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29046, 290);
        }

        internal static object DecodeText40814Len512() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40814, 512);
        }

        internal static object DecodeText33604Len338() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33604, 338);
        }

        internal static object DecodeText48570Len480() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48570, 480);
        }

        internal static object DecodeText21190Len222() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21190, 222);
        }

        internal static object DecodeText39074Len214() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39074, 214);
        }

        internal static object DecodeText15630Len384() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15630, 384);
        }

        internal static object DecodeText51526Len826() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51526, 826);
        }

        internal static object DecodeText94268Len430() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94268, 430);
        }

        internal static object DecodeText9116Len56() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9116, 56);
        }

        internal static object DecodeText73362Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73362, 26);
        }

        internal static object DecodeText74316Len40() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74316, 40);
        }

        internal static object DecodeText74456Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74456, 16);
        }

        internal static object DecodeText75818Len46() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75818, 46);
        }

        internal static object DecodeText75818Len14() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75818, 14);
        }

        internal static object DecodeText7438Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7438, 10);
        }

        internal static object DecodeText76982Len40() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76982, 40);
        }

        internal static object DecodeText4100Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4100, 10);
        }

        internal static object DecodeText80236Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80236, 12);
        }

        internal static object DecodeText98256Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98256, 10);
        }

        internal static object DecodeText80042Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80042, 22);
        }

        internal static object DecodeText79570Len24() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79570, 24);
        }

        internal static object DecodeText35230Len28() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35230, 28);
        }

        internal static object DecodeText114362Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114362, 20);
        }

        internal static object DecodeText82918Len32() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82918, 32);
        }

        internal static object DecodeText63554Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 63554, 22);
        }

        internal static object DecodeText548Len36() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 548, 36);
        }

        internal static object DecodeText80686Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80686, 10);
        }

        internal static object DecodeText9592Len8() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9592, 8);
        }

        internal static object DecodeText548Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 548, 6);
        }

        internal static object DecodeText9532Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9532, 12);
        }

        internal static object DecodeText82018Len34() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82018, 34);
        }

        internal static object DecodeText95774Len54() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95774, 54);
        }

        internal static object DecodeText23358Len80() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23358, 80);
        }

        internal static object DecodeText16260Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16260, 6);
        }

        internal static object DecodeText38848Len22() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38848, 22);
        }

        internal static object DecodeText33498Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33498, 26);
        }

        internal static object DecodeText32264Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 32264, 10);
        }

        internal static object DecodeText115484Len34() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115484, 34);
        }

        internal static object DecodeText98510Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98510, 6);
        }

        internal static object DecodeText86116Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86116, 10);
        }

        internal static object DecodeText85974Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 85974, 20);
        }

        internal static object DecodeText87224Len4() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87224, 4);
        }

        internal static object DecodeText76018Len6() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76018, 6);
        }

        internal static object DecodeText50502Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50502, 10);
        }

        internal static object DecodeText14640Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14640, 16);
        }

        internal static object DecodeText85104Len10() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 85104, 10);
        }

        internal static object DecodeText61714Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61714, 26);
        }

        internal static object DecodeText1128Len12() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1128, 12);
        }

        internal static object DecodeText101648Len26() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101648, 26);
        }

        internal static object DecodeText87374Len16() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87374, 16);
        }

        internal static object DecodeText27264Len20() {
            return ((System.Text.Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27264, 20);
        }
    }
}
