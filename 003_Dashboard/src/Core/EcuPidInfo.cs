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
