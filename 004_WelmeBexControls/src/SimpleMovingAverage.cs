namespace WelmeBex.Controls
{
    /// <summary>
    /// Exponential moving average: each new value moves the average toward it, the weight being
    /// the share the previous average keeps.
    /// </summary>
    public class SimpleMovingAverage
    {
        private double weight;
        private double average;
        private bool started = true;

        public SimpleMovingAverage(double weight)
        {
            this.weight = weight;
        }

        /// <summary>
        /// Adds a value and returns the new average.
        /// </summary>
        public double Filter(double value)
        {
            average = weight * average + (1 - weight) * value;
            return average;
        }

        /// <summary>
        /// Starts the average again from the given value.
        /// </summary>
        public void Reset(double value)
        {
            average = value;
            started = true;
        }

        /// <summary>
        /// Adds a value and returns the new average. The first value after Reset() starts the
        /// average.
        /// </summary>
        public double Add(double value)
        {
            if (!started)
            {
                Reset(value);
                return average;
            }
            return Filter(value);
        }

        /// <summary>
        /// Forgets the average; the next added value starts it again.
        /// </summary>
        public void Reset()
        {
            started = false;
        }
    }
}
