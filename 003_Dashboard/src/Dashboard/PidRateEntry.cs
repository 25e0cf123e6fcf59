/*
 * Pairs a PID entry with an update rate and supplies three comparison functions for sorting
 * entries by name, by PID type then identifier, or by rate.
 */
using Core;

namespace Dashboard
{
    internal class PidRateEntry : PidEntry
    {
        private uint updateRate;

        public PidRateEntry(PidCodepoint pid, uint updateRate)
            : base(pid)
        {
            this.updateRate = updateRate;
        }

        public uint UpdateRate
        {
            get
            {
                return updateRate;
            }
            set
            {
                updateRate = value;
            }
        }

        public string PIDNumber
        {
            get
            {
                return GetPid().GetPidNumber();
            }
        }

        public static int CompareByName(PidRateEntry x, PidRateEntry y)
        {
            return x.GetName().CompareTo(y.GetName());
        }

        public static int CompareByPidType(PidRateEntry x, PidRateEntry y)
        {
            // Standard PIDs sort before extended ones; within the same kind, identifiers decide
            // the order.
            bool xIsExtended = x.GetPid() is ExtendedPid;
            bool yIsExtended = y.GetPid() is ExtendedPid;
            if (xIsExtended && !yIsExtended)
            {
                return 1;
            }
            if (!xIsExtended && yIsExtended)
            {
                return -1;
            }
            return x.GetPid().GetIdentifier().CompareTo(y.GetPid().GetIdentifier());
        }

        public static int CompareByUpdateRate(PidRateEntry x, PidRateEntry y)
        {
            // Equal rates, including two zeros, are checked first so they never reach the zero
            // branches below.
            if (x.UpdateRate == y.UpdateRate)
            {
                return 0;
            }
            // A rate of zero sorts after every nonzero rate: rates 0, 5 and 2 sort as 2, 5, 0.
            if (y.UpdateRate == 0u)
            {
                return -1;
            }
            if (x.UpdateRate == 0u)
            {
                return 1;
            }
            return x.updateRate.CompareTo(y.updateRate);
        }
    }
}
