/*
 * Pairs a diagnostic data item with its plot color; every new point starts visible, with weight 1
 * and a scale of its own.
 */
using System.Drawing;
using Vehicle.Diagnostics;

namespace Charting
{
    public partial class DataPoint
    {
        private float _weight;
        private float _offset;
        private int _index;
        private Scale _scale;
        private bool _visible;

        public DataPoint(DataItem item, Color plotColor)
        {
            _weight = 1f;
            // A fresh Scale is created for each point, so one point's scale settings never reach
            // another's.
            _scale = new Scale();
            _visible = true;
            Item = item;
            PlotColor = plotColor;
        }

        public DataItem Item { get; set; }

        public Color PlotColor { get; set; }

        public bool Smoothing { get; set; }
    }
}
