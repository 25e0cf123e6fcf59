using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Reads freeze frames (SAE J1979 mode 02) from the selected ECU: the PIDs the frame holds,
    /// the code that stored it (PID 02) and each value, decoded as mode 01 gives it.
    /// </summary>
    public class FreezeFrameService
    {
        private readonly EcuSelectionModel session;

        internal FreezeFrameService(EcuSelectionModel session)
        {
            this.session = session;
        }

        /// <summary>
        /// Reads the frame of the given number with the stored codes; null when the ECU holds no
        /// frame of that number.
        /// </summary>
        public FreezeFrame Read(int frame)
        {
            List<int> pids = EcuPidInfo.Read(basePid => session.RequestSelected(0x02, basePid, frame)).GetPids();
            if (pids.Count == 0)
            {
                return null;
            }
            TroubleCode code = null;
            List<ParameterBase> values = new List<ParameterBase>();
            foreach (int pid in pids)
            {
                byte[] data = session.RequestSelected(0x02, pid, frame);
                if (data == null || data.Length == 0)
                {
                    continue;
                }
                if (pid == 0x02)
                {
                    if (data.Length >= 2 && (data[0] != 0 || data[1] != 0))
                    {
                        code = DiagnosticService.DecodeCode(data[0], data[1], CodeStatus.Confirmed);
                    }
                    continue;
                }
                values.Add(ObdValueDecoder.Decode(pid, data));
            }
            List<Snapshot> snapshots = new List<Snapshot>();
            if (values.Count > 0)
            {
                snapshots.Add(new Snapshot(values));
            }
            return new FreezeFrame(code, session.DiagnosticService.ReadCodes(0x03, CodeStatus.Confirmed), snapshots);
        }
    }
}
