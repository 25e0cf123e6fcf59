using System.Drawing;

namespace Dashboard
{
    /// <summary>
    /// The two colours a gradient fill of a theme runs between.
    /// </summary>
    public class GradientColors
    {
        private readonly Color start;
        private readonly Color end;

        public GradientColors(Color start, Color end)
        {
            this.start = start;
            this.end = end;
        }

        /// <summary>
        /// The colour the gradient starts with.
        /// </summary>
        public Color Start
        {
            get { return start; }
        }

        /// <summary>
        /// The colour the gradient ends with.
        /// </summary>
        public Color End
        {
            get { return end; }
        }
    }
}
