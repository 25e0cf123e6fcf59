using System;

namespace Core
{
    /// <summary>
    /// The answer to the fuel system status PID (SAE J1979 mode 01 PID 03): the first data byte
    /// holds one bit for the state of fuel system 1.
    /// </summary>
    public class FuelSystemStatusResponse : PidResponse
    {
        private readonly FuelSystemStatus status;

        public FuelSystemStatusResponse(PidCodepoint pid, byte[] data)
            : base(pid, BitConverter.ToString(data).Replace('-', ' '))
        {
            this.status = Decode(data[0]);
        }

        /// <summary>
        /// The state of fuel system 1.
        /// </summary>
        public FuelSystemStatus GetStatus()
        {
            return status;
        }

        /// <summary>
        /// 01: open loop, engine not warm yet; 02: closed loop; 04: open loop for driving
        /// conditions (enrichment); 08: open loop for a system fault; 10: closed loop with a fault
        /// in the oxygen sensor feedback.
        /// </summary>
        private static FuelSystemStatus Decode(byte value)
        {
            if ((value & 0x01) != 0)
            {
                return FuelSystemStatus.OpenLoopInsufficientEngineTemperture;
            }
            if ((value & 0x02) != 0)
            {
                return FuelSystemStatus.ClosedLoop;
            }
            if ((value & 0x04) != 0)
            {
                return FuelSystemStatus.OpenLoopPartialRichMixture;
            }
            if ((value & 0x08) != 0)
            {
                return FuelSystemStatus.OpenLoopPartialLeanMixture;
            }
            return FuelSystemStatus.ClosedLoopFault;
        }
    }
}
