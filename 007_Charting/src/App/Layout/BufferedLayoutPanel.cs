using System.Windows.Forms;

namespace App.Layout
{
	/// <summary>
	/// Just a flicker free table layout container.
	/// </summary>
	public class BufferedLayoutPanel : TableLayoutPanel {
		public BufferedLayoutPanel() {
			// Double buffering paints off-screen first, so resized child controls do not flicker.
			this.DoubleBuffered = true;
		}
	}
}
