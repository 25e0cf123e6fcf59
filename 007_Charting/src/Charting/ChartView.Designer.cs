using System.Windows.Forms;
using ZedGraph;

namespace Charting
{
	public partial class ChartView
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._zedGraph = new ZedGraphControl();
			this.SuspendLayout();
			//
			// _zedGraph
			//
			this._zedGraph.Dock = DockStyle.Fill;
			this._zedGraph.Name = "_zedGraph";
			//
			// ChartView
			//
			this.Controls.Add(this._zedGraph);
			this.Name = "ChartView";
			this.Size = new System.Drawing.Size(400, 300);
			this.ResumeLayout(false);
		}
	}
}
