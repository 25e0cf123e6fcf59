using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Reads the predefined PIDs from the files the program ships them in.
    /// </summary>
    public static class PredefinedPidFactory
    {
        /// <summary>
        /// The predefined PID of each file; a file that holds none is skipped.
        /// </summary>
        public static IEnumerable<PredefinedPid> Create(IEnumerable<string> files)
        {
            List<PredefinedPid> pids = new List<PredefinedPid>();
            foreach (string file in files)
            {
                PredefinedPid pid = ManufacturedItem.Load(file, null, true) as PredefinedPid;
                if (pid != null)
                {
                    pids.Add(pid);
                }
            }
            return pids;
        }
    }
}
