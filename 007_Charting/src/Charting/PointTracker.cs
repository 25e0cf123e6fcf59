#region using directives

using System.Drawing;

using ZedGraph;

#endregion

namespace Charting
{
    /// <summary>
    /// A cursor that tracks a point on the ZedGraph plot.
    /// </summary>
    internal class PointTracker
    {
        #region constants

        /// <summary>
        /// Marker size and default margin are integer sizes used when placing the marker and label;
        /// DefaultMargin is public so other chart code can reuse it.
        /// </summary>
        private const int MarkerSize = 6;

        public const int DefaultMargin = 3;

        #endregion


        #region private members

        private ZedGraphControl myGraphControl;

        private GraphPane myGraphPane;

        private ChartAxes myMouseHandler;

        private CurveItem currentCurve;

        private PointPair currentPoint;

        private int currentIndex;

        private TextObj cursorText = new TextObj();

        private LineObj cursorLine = new LineObj();

        private EllipseObj cursorMarker = new EllipseObj();

        #endregion


        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gh"></param>
        /// <param name="p"></param>
        public PointTracker(ZedGraphControl g, ChartAxes gh, GraphPane p)
        {
            myGraphControl = g;

            myMouseHandler = gh;

            myGraphPane = p;

            // Hide by default
            cursorText.IsVisible = false;

            cursorText.FontSpec.StringAlignment = StringAlignment.Near;

            // The label is added to the pane while still hidden; showing it later needs only
            // IsVisible, not another Add.
            myGraphPane.GraphObjList.Add(cursorText);

            // The marker has no border and is hidden by default
            cursorMarker.IsVisible = false;

            // With no border the ellipse is drawn by its fill alone.
            cursorMarker.Border.IsVisible = false;

            myGraphPane.GraphObjList.Add(cursorMarker);
        }

        #endregion
    }
}
