/*
 * Holds a read-only minimum and maximum, set once in the constructor.
 */
namespace WelmeBex.PIDPlugin
{
    public class Bounds
    {
        private double m_min;
        private double m_max;

        /// <summary>
        /// No check is made that min is at most max.
        /// </summary>
        public Bounds(double min, double max)
        {
            m_min = min;
            m_max = max;
        }

        public double Min
        {
            get
            {
                return m_min;
            }
        }

        public double Max
        {
            get
            {
                return m_max;
            }
        }
    }
}
