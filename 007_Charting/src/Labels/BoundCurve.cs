using System.Drawing;
using System.Globalization;
using Charting;
using ZedGraph;

namespace Labels
{
    /// <summary>
    /// The points of a chart curve, the values its X and Y are bound to, and the label that shows
    /// its latest value.
    /// </summary>
    public class BoundCurve
    {
        private BindingValue xBinding;
        private BindingValue yBinding;
        private double dataValue;

        /// <summary>
        /// The curve's points.
        /// </summary>
        protected PointPairList mPoints;

        protected BoundCurve(BindingValue iX, BindingValue iY)
        {
            xBinding = iX;
            yBinding = iY;
        }

        /// <summary>
        /// The value the curve's Y is bound to.
        /// </summary>
        public BindingValue GetYAxis()
        {
            return yBinding;
        }

        /// <summary>
        /// The label that shows the latest value.
        /// </summary>
        public IsY2TextObj TextObj { get; protected set; }

        /// <summary>
        /// The colour the value label is drawn in.
        /// </summary>
        public Color DescriptorColor { get; set; } = Color.Black;

        /// <summary>
        /// The latest value; setting it writes it into the label's text.
        /// </summary>
        public double DataValue
        {
            get { return dataValue; }
            set
            {
                dataValue = value;
                if (TextObj != null)
                {
                    TextObj.Text = value.ToString(CultureInfo.CurrentCulture);
                }
            }
        }
    }
}
