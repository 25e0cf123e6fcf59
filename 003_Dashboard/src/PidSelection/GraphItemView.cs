/*
 * Wraps a GraphSeries and exposes its mapping, graph number and plot color for display, with
 * Enabled tied to the series' active state.
 */
using Forms2;
using HostEvents;
using System.Drawing;

namespace PidSelection {
	internal class GraphItemView {

		private GraphSeries graphItem;

		public GraphItemView(GraphSeries series) {
			this.GraphItem = series;
		}
		internal GraphSeries GraphItem {
			get {
				return this.graphItem;
			}
			private set {
				this.graphItem = value;
			}
		}
		
		public DataMapping Item {
			get {
				return GraphItem.Item;
			}
		}
		
		public int GraphNumber {
			get {
				return GraphItem.GraphNumber;
			}
		}
		
		public Color LineColor {
			get {
				return GraphItem.PlotColor;
			}
		}
		
		public bool Enabled {
			get {
				return GraphItem.IsActive;
			}
			set {
				// Writes go through SetActive, while reads come from IsActive.
				GraphItem.SetActive(value);
			}
		}
	}
}
