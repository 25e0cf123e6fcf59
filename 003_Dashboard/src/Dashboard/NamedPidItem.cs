/*
 * Builds a measurement series from a PID's formatted description and a caller-given name.
 */
using Core;

namespace Dashboard
{
    internal class NamedPidItem : MeasurementSeries
    {
        public NamedPidItem(PidCodepoint pid, string name)
            : base(ValueFormatter.GetDescription(pid), name)
        {
        }
    }
}
