/*
 * Pairs one reading's metric value, English value and timestamp with the PIDInformation that
 * describes it; none can change after construction.
 */
namespace WelmeBex.PIDPlugin
{
    public class PIDData
    {
        /// <summary>
        /// Stores one number in both unit systems without calling a converter, e.g. 5 gives
        /// ValueMetric 5 and ValueEnglish 5.
        /// </summary>
        public PIDData(PIDInformation pidInformation, double value, System.DateTime timeStamp)
            : this(pidInformation, value, value, timeStamp)
        { }

        public PIDData(PIDInformation pidInformation, double valueMetric, double valueEnglish, System.DateTime timeStamp)
        {
            this.PIDInformation = pidInformation;
            ValueMetric = valueMetric;
            ValueEnglish = valueEnglish;
            TimeStamp = timeStamp;
        }

        public PIDInformation PIDInformation { get; private set; }

        public double ValueMetric { get; private set; }

        public double ValueEnglish { get; private set; }

        public System.DateTime TimeStamp { get; private set; }
    }
}
