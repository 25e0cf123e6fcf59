/*
 * Subclasses PictureBox so that scaled images and background images are resampled with
 * high-quality bicubic interpolation when painted.
 */
namespace WelmeBex.Controls
{
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Drawing;

    public class HighQualityPictureBox : PictureBox
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Set before the base call, because the base class does the drawing with this
            // Graphics.
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            base.OnPaint(pe);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            pevent.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            base.OnPaintBackground(pevent);
        }
    }
}
