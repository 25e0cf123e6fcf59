using System;
using System.Globalization;

namespace Core
{
    /// <summary>
    /// A numeric PID response: the number a PID was read with, in the PID's units.
    /// </summary>
    public class DataItem : PidResponse
    {
        private readonly double value;

        public DataItem(PidCodepoint pid, double value)
            : base(pid, value.ToString(CultureInfo.CurrentCulture))
        {
            this.value = value;
        }

        public double GetValue()
        {
            return value;
        }

        public string GetUnits()
        {
            return GetPid().GetUnits();
        }
    }
}
