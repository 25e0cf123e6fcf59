/*
 * Wraps a sensor's description and availability for display, turning availability into a status
 * image.
 */
using System.Drawing;
using App.Localization;
using Core;

namespace Dashboard
{
    class SensorStatus
    {
        public SensorStatus(SensorInfo sensor)
        {
            Sensor = sensor.Description();
            this.available = sensor.Available();
        }

        string sensor;
        bool available;

        public string Sensor
        {
            get { return sensor; }
            private set { sensor = value; }
        }

        /// <summary>
        /// Unavailable sensors get a new 16x16 bitmap on each read: offset is 0.5*(16-4)=6, so a
        /// red bar at (1,6) sized 14x4 is filled and outlined in black. The caller receives a fresh
        /// Bitmap each time.
        /// </summary>
        public Image Available
        {
            get
            {
                if (available)
                    return Images.BitmapImage007;

                Bitmap bitmap = new Bitmap(16, 16);
                using (Graphics graph = Graphics.FromImage(bitmap))
                {
                    using (Pen whitePen = new Pen(Color.Red, 1.0f))
                    {
                        float offset = 0.5f * (float)(bitmap.Height - 4.0f);
                        Rectangle rect = new Rectangle(1, (int)offset, bitmap.Width - 2, 4);
                        graph.FillRectangle(whitePen.Brush, rect);

                        whitePen.Color = Color.Black;
                        graph.DrawRectangle(whitePen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                }
                return bitmap;
            }
        }
    }
}
