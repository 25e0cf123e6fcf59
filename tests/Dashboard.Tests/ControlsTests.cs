using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelmeBex.Controls;
using WelmeBex.FtdiComm;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// Part 004's gauge value handling and part 005's FTDI stream.
    /// </summary>
    public class ControlsTests
    {
        [Fact]
        public void GaugeClampsAndRoundsItsValue()
        {
            using (var gauge = new Gauge(true))
            {
                gauge.MinValue = 10;
                gauge.MaxValue = 200;

                gauge.CurrentValue = 250.456;
                Assert.Equal(200, gauge.CurrentValue);

                gauge.CurrentValue = -5;
                Assert.Equal(10, gauge.CurrentValue);

                gauge.CurrentValue = 123.4567;
                Assert.Equal(123.46, gauge.CurrentValue);
            }
        }

        [Fact]
        public void ColorGridPaintsARowWithoutAColour()
        {
            using (var grid = new DataGridView { Size = new Size(200, 100) })
            using (var bitmap = new Bitmap(200, 100))
            {
                grid.Columns.Add(new DataGridColorViewColumn());
                grid.Rows.Add(new object[] { null });

                grid.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 100));
            }
        }

        [Fact]
        public void FtdiStreamWithoutADeviceFailsReadAndWrite()
        {
            var stream = new FtdiStream(new FTDI());

            var read = Assert.Throws<IOException>(() => stream.Read(new byte[4], 0, 4));
            Assert.Contains("reading", read.Message);
            var write = Assert.Throws<IOException>(() => stream.Write(new byte[] { 1, 2 }, 0, 2));
            Assert.Contains("writing", write.Message);
        }
    }
}
