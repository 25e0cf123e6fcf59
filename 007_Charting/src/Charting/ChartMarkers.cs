#region using directives

using System.Drawing;

using ZedGraph;

#endregion

namespace Charting
{
    /// <summary>
    /// Encapsulate the Delta Tool used by the ZedGraph plots.
    /// </summary>
    internal class ChartMarkers
    {
        #region private members

        private ZedGraphControl myGraphControl;

        private GraphPane myGraphPane;

        private ChartAxes myMouseHandler;

        private PointTracker leftDeltaCursor;

        private PointTracker rightDeltaCursor;

        private TextObj deltaTextBackground = new TextObj();

        #endregion


        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gh"></param>
        /// <param name="p"></param>
        public ChartMarkers(ZedGraphControl g, ChartAxes gh, GraphPane p)
        {
            myGraphControl = g;

            myMouseHandler = gh;

            myGraphPane = p;

            // Both trackers share the same control, mouse handler and pane, so their labels and
            // markers land in the same object list as the delta text box.
            leftDeltaCursor = new PointTracker(myGraphControl, myMouseHandler, myGraphPane);

            rightDeltaCursor = new PointTracker(myGraphControl, myMouseHandler, myGraphPane);

            // Hide by default
            deltaTextBackground.IsVisible = false;

            // Similar settings as the cursor text
            deltaTextBackground.FontSpec.StringAlignment = StringAlignment.Near;

            // Default for borders
            deltaTextBackground.FontSpec.Border.Color = Color.Goldenrod;

            // The gold border is drawn only while the box itself is visible.
            deltaTextBackground.FontSpec.Border.IsVisible = true;

            deltaTextBackground.FontSpec.Border.Width = 2.0f;

            // ChartFraction runs from 0 to 1 across the chart area with Y measured from the top,
            // so X = 1, Y = 0 is the top right corner.
            deltaTextBackground.Location.CoordinateFrame = CoordType.ChartFraction;

            // Text in the top right corner
            deltaTextBackground.Location.X = 1.0;

            deltaTextBackground.Location.Y = 0.0;

            // Right and top alignment anchor the box's top right corner on that point, keeping it
            // inside the chart whatever its text length.
            deltaTextBackground.Location.AlignH = AlignH.Right;

            deltaTextBackground.Location.AlignV = AlignV.Top;

            // Add a text background for the Delta mode.
            myGraphPane.GraphObjList.Add(deltaTextBackground);
        }

        #endregion


        #region public properties

        /// <summary>
        /// Is this a 2D plot?
        /// </summary>
        public bool Is2D { get; set; }

        #endregion 
    }
}
