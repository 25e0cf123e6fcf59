#region using directives

using System;

#endregion

namespace Charting
{
    /// <summary>
    /// This encapsulates a Delta result to display.
    /// </summary>
    internal class DeltaMeasurement
    {
        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        /// <param name="average"></param>
        /// <param name="xUnits"></param>
        /// <param name="ySignal"></param>
        public DeltaMeasurement(double deltaX, 
                         double deltaY, 
                         double average, 
                         string xUnits,
                         string ySignal)
        {
            // All values are set once here; the private setters keep the measurement unchanged
            // after construction.
            DeltaX = deltaX;

            DeltaY = deltaY;

            // The average is stored as given and not checked against DeltaY.
            AverageY = average;

            // Unit and signal strings are stored as given; null or empty is not rejected.
            XUnits = xUnits;

            YSignal = ySignal;
        }

        #endregion


        #region public properties

        public double DeltaX { get; private set; }

        public double DeltaY { get; private set; }

        public double AverageY { get; private set;}

        public String XUnits {get; private set;}

        // Contains the Y axis we are plotting
        public String YSignal { get; private set; }

        #endregion
    }
}
