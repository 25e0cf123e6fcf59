/*
 * Holds an update mode with warning and critical maxima. The default constructor leaves the
 * warning maximum at 0 and the critical maximum at 100.
 */
namespace Charting
{
    public class Scale
    {
        private UpdateMode _mode;
        private double _warnMax;
        private double _criticalMax = 100;

        public Scale()
        {
        }

        public Scale(UpdateMode mode, double gaugeWarnMax, double gaugeCriticalMax)
        {
            _mode = mode;
            _warnMax = gaugeWarnMax;
            _criticalMax = gaugeCriticalMax;
        }
    }
}
