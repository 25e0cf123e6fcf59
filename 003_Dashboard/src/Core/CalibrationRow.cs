using System;

namespace Core
{
    /// <summary>
    /// One row of a calibration table: a calibrated value is the PID's value times the scale
    /// factor plus the offset. Editing a row marks its table modified.
    /// </summary>
    public class CalibrationRow
    {
        private CalibrationTable table;
        private PidCodepoint pid;
        private double scaleFactor;
        private double offset;

        internal CalibrationRow(CalibrationTable table, PidCodepoint pid, double scaleFactor, double offset)
        {
            this.table = table;
            this.pid = pid;
            this.scaleFactor = scaleFactor;
            this.offset = offset;
        }

        public PidCodepoint GetPid()
        {
            return pid;
        }

        public string Description
        {
            get { return Dashboard.PidResponseItem.GetLabel(pid); }
        }

        public double ScaleFactor
        {
            get { return scaleFactor; }
            set
            {
                if (scaleFactor != value)
                {
                    scaleFactor = value;
                    table.MarkModified();
                }
            }
        }

        public double Offset
        {
            get { return offset; }
            set
            {
                if (offset != value)
                {
                    offset = value;
                    table.MarkModified();
                }
            }
        }
    }
}
