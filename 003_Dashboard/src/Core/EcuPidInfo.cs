using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The PIDs an ECU supports, read from its answers to the mode 01 support requests (PID 00,
    /// 20, 40, ...): four bytes each, the first bit standing for the PID after the request's.
    /// </summary>
    public class EcuPidInfo
    {
        private readonly SortedSet<int> pids = new SortedSet<int>();

        /// <summary>
        /// Adds the PIDs a support answer marks; true when its last bit says the next range of 32
        /// is supported too.
        /// </summary>
        public bool AddSupportMask(int basePid, byte[] mask, int offset)
        {
            for (int i = 0; i < 32 && offset + i / 8 < mask.Length; i++)
            {
                if ((mask[offset + i / 8] & (0x80 >> (i % 8))) != 0)
                {
                    pids.Add(basePid + i + 1);
                }
            }
            return pids.Contains(basePid + 32);
        }

        /// <summary>
        /// Reads the support answers 00, 20, 40 and on that the request gives for a base PID (null
        /// when the ECU does not answer), while each announces the next.
        /// </summary>
        internal static EcuPidInfo Read(Func<int, byte[]> request)
        {
            EcuPidInfo supported = new EcuPidInfo();
            for (int basePid = 0x00; basePid < 0x100; basePid += 0x20)
            {
                byte[] mask = request(basePid);
                if (mask == null || mask.Length < 4 || !supported.AddSupportMask(basePid, mask, 0))
                {
                    break;
                }
            }
            return supported;
        }

        /// <summary>
        /// The supported PIDs in order, without the range markers (20, 40, ...).
        /// </summary>
        internal List<int> GetPids()
        {
            List<int> result = new List<int>();
            foreach (int pid in pids)
            {
                if (pid % 32 != 0)
                {
                    result.Add(pid);
                }
            }
            return result;
        }

        public bool IsSupported(int pid)
        {
            return pids.Contains(pid);
        }

        /// <summary>
        /// The PIDs counted without the range markers (20, 40, ...), which only announce the next
        /// support request.
        /// </summary>
        public int GetSupportedPidCount()
        {
            int count = 0;
            foreach (int pid in pids)
            {
                if (pid % 32 != 0)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
