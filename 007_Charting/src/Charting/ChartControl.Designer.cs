using System.Windows.Forms;
using ZedGraph;

namespace Charting
{
  public partial class ChartControl
  {
    /// <summary>
    /// Creates the graph control that fills the chart.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.graph = new ZedGraphControl();
      this.SuspendLayout();
      //
      // graph
      //
      this.graph.Dock = DockStyle.Fill;
      this.graph.Name = "graph";
      this.graph.ScrollGrace = 0;
      //
      // ChartControl
      //
      this.Controls.Add(this.graph);
      this.Name = "ChartControl";
      this.Size = new System.Drawing.Size(400, 300);
      this.ResumeLayout(false);
    }
  }
}
