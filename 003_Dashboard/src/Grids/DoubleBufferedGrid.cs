using System.Windows.Forms;

namespace Grids
{
	/// <summary>
	/// This is a DataGridView class with double buffering, for enhanced performance.
	/// </summary>
	internal class DoubleBufferedGrid : DataGridView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DoubleBufferedGrid" /> class.
		/// </summary>
		public DoubleBufferedGrid()
		{
			// Double buffering paints off-screen first, which reduces flicker when the grid
			// redraws.
			this.DoubleBuffered = true;
		}
	}
}
