using System;
using System.Drawing;
using System.IO;

namespace App.Localization
{
    /// <summary>
    /// The program's images. The image resources are not part of this build, so every image is a
    /// blank placeholder of a plain size (16 by 16), made anew on each read as a resource reader does.
    /// </summary>
    public static class Images
    {
        private const int Size = 16;

        private static Bitmap BlankBitmap()
        {
            return new Bitmap(Size, Size);
        }

        /// <summary>
        /// A blank icon: one 16 by 16, 32-bit image, fully transparent, in the icon file format.
        /// </summary>
        private static Icon BlankIcon()
        {
            const int pixelBytes = Size * Size * 4;
            const int maskBytes = Size * 4;
            const int imageBytes = 40 + pixelBytes + maskBytes;
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                // Icon directory with one entry.
                writer.Write((short)0);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write((byte)Size);
                writer.Write((byte)Size);
                writer.Write((byte)0);
                writer.Write((byte)0);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(imageBytes);
                writer.Write(22);
                // The image: its header (height counts the colour and the mask rows), the
                // transparent colour rows, and the mask rows with every pixel masked.
                writer.Write(40);
                writer.Write(Size);
                writer.Write(Size * 2);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(0);
                writer.Write(pixelBytes + maskBytes);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(new byte[pixelBytes]);
                for (int i = 0; i < maskBytes; i++)
                {
                    writer.Write((byte)0xFF);
                }
                writer.Flush();
                stream.Position = 0;
                return new Icon(stream);
            }
        }

        public static Bitmap BitmapImage002
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage003
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage005
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage006
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage007
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage008
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage009
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage011
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage013
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage014
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage015
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage016
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage017
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage018
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage019
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage020
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage021
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage022
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage023
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage024
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage025
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage026
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage027
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage029
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage031
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage034
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage036
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage038
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage040
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage041
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage042
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage043
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage044
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage045
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage046
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage047
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage048
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage049
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage050
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage051
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage052
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage054
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage056
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage058
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage061
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage062
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage063
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage064
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage065
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage066
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage069
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage070
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage072
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage073
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage074
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage075
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage076
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage077
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage078
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage079
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage080
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage082
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage084
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage085
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage086
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage087
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage088
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage089
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage090
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage091
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage092
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage093
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage095
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage098
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage099
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage100
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage101
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage102
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage106
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage107
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage108
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage109
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage111
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage112
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage113
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage114
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage116
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage118
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage119
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage121
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage123
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage125
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage127
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage129
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage130
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage131
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage132
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage133
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage134
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage135
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage136
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage137
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage138
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage140
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage142
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage144
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage145
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage147
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage150
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage152
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage153
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage154
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage158
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage159
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage160
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage161
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage162
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage165
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage167
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage169
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage172
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage173
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage174
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage175
        {
            get { return BlankBitmap(); }
        }

        public static Bitmap BitmapImage176
        {
            get { return BlankBitmap(); }
        }

        public static Icon IconImage001
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage012
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage028
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage030
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage032
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage055
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage059
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage071
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage115
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage120
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage124
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage126
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage151
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage155
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage156
        {
            get { return BlankIcon(); }
        }

        public static Icon IconImage171
        {
            get { return BlankIcon(); }
        }
    }
}
