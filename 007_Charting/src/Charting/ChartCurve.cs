/*
 * Extends BoundCurve with an empty ZedGraph point list and a bold, centred, borderless 16-point
 * label coloured with DescriptorColor. The parameterless constructor passes null bindings into
 * this same setup, and pane index, colour and title are plain properties set by callers.
 */
using System.Drawing;
using Labels;

namespace Charting
{
    public partial class ChartCurve : BoundCurve
    {
        #region Construction
        public ChartCurve() : this(null, null) { }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="iX"></param>
        /// <param name="iY"></param>
        public ChartCurve(BindingValue iX, BindingValue iY) : base(iX, iY)
        {
            mPoints = new ZedGraph.PointPairList();

            TextObj = new IsY2TextObj();
            TextObj.FontSpec.Size = 16;
            TextObj.FontSpec.Border.IsVisible = false;
            TextObj.FontSpec.Fill.IsVisible = false;
            TextObj.FontSpec.FontColor = DescriptorColor;
            TextObj.Location.AlignH = ZedGraph.AlignH.Center;
            TextObj.Location.AlignV = ZedGraph.AlignV.Center;
            TextObj.FontSpec.IsBold = true;
            TextObj.FontSpec.StringAlignment = StringAlignment.Center;
            // X is read as a fraction of the chart width and Y in Y-axis units, so a TopLeft of
            // (0,0) puts the label at the left edge at Y value 0.
            TextObj.Location.CoordinateFrame = ZedGraph.CoordType.XChartFractionYScale;
            TextObj.Location.TopLeft = new PointF(0, 0);
            DataValue = 0.0;

        }
        #endregion

        /// <summary>
        /// The index of the pane the curve is drawn on.
        /// </summary>
        public int PaneIndex { get; set; }

        public Color Color { get; set; }

        public string Title { get; set; }
    }
}
