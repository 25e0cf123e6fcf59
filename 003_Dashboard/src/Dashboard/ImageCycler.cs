/*
 * Plays a fixed list of images through a caller-supplied handler, one image per Windows Forms
 * timer tick, and wraps to the first image after the last. Setting Running to true resets the
 * position and shows the first image at once. Each later tick shows the next image. Setting
 * Running to false only stops the timer. Exceptions thrown by the handler during a tick are
 * caught, so the timer keeps running.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using App.Localization;

namespace Dashboard {
    internal class ImageCycler : IDisposable {

        #region Constructor
        /// <summary>
        /// Interval is set through the property, so the value goes straight to the timer. The Tick
        /// handler is attached only here, so starting and stopping through Running never adds a
        /// duplicate handler.
        /// </summary>
        public ImageCycler(Image[] images, ImageHandler win, int interval) {
            this._images = images;
            this._handler = win;
            this.Interval = interval;
            this._timer.Tick += new EventHandler(OnTimerTick);
        }
        #endregion

        #region Properties
        internal int Interval {
            get { return this._timer.Interval; }
            set { this._timer.Interval = value; }
        }
        internal bool Running {
            get { return this._timer.Enabled; }
            set {
                // Setting the value it already has does nothing, so setting true twice does not
                // restart the sequence from the first image.
                if(this._timer.Enabled != value) {
                    this._timer.Enabled = value;
                    if(value) {
                        this._index = 0;
                        this.ShowNextImage();
                    }
                }
            }
        }
        #endregion

        private void handleException(Exception ex) {
        }
        #region Factory
        /// <summary>
        /// Builds a six-frame cycle at 500 ms per frame. One image appears at both ends of the
        /// list, so across the wrap it stays on screen for two frames in a row, which is one
        /// second.
        /// </summary>
        internal static ImageCycler Create(ImageHandler win) {

            return new ImageCycler(new Image[] {
                    Images.BitmapImage135,
                    Images.BitmapImage134,
                    Images.BitmapImage133,
                    Images.BitmapImage133,
                    Images.BitmapImage136,
                    Images.BitmapImage135
                }, win, 500);
        }
        #endregion

        #region Timer/Control
        private void OnTimerTick(object sender, EventArgs e) {
            try {
                this.ShowNextImage();
            }
            catch(Exception ex) {
                this.handleException(ex);
            }
        }
        /// <summary>
        /// Shows the current image and then advances. With six images, showing index 5 moves the
        /// index to 6, which wraps to 0. An empty array would throw on the first call.
        /// </summary>
        private void ShowNextImage() {
            this._handler.Invoke(this._images[this._index]);
            this._index++;
            if(this._index >= this._images.Length) {
                this._index = 0;
            }
        }
        #endregion

        #region Private Fields
        private int _index = 0;
        private Image[] _images = null;
        private ImageHandler _handler = null;
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        #endregion

        #region IDisposable Interfaces
        /// <summary>
        /// The timer is stopped before it is disposed so no further tick runs. Any exception raised
        /// here is swallowed.
        /// </summary>
        public void Dispose() {
            try {
                this._timer.Stop();
                this._timer.Dispose();
                this._handler = null;
                this._images = null;
            }
            catch { }
        }
        #endregion
    }
}
