using System;

namespace Core
{
    /// <summary>
    /// The answer to the fuel system status PID (SAE J1979 mode 01 PID 03): the first data byte
    /// holds one bit for the state of fuel system 1.
    /// </summary>
    public class __nd4d042f3ce5a9b1bac7d686b : PidResponse
    {
        private readonly __n5ea6d85d0fbe5fe428c0ac09 status;

        public __nd4d042f3ce5a9b1bac7d686b(PidCodepoint pid, byte[] data)
            : base(pid, BitConverter.ToString(data).Replace('-', ' '))
        {
            this.status = Decode(data[0]);
        }

        /// <summary>
        /// The state of fuel system 1.
        /// </summary>
        public __n5ea6d85d0fbe5fe428c0ac09 __n8a0a38ceb7308ebce57e8a6a()
        {
            return status;
        }

        /// <summary>
        /// 01: open loop, engine not warm yet; 02: closed loop; 04: open loop for driving
        /// conditions (enrichment); 08: open loop for a system fault; 10: closed loop with a fault
        /// in the oxygen sensor feedback.
        /// </summary>
        private static __n5ea6d85d0fbe5fe428c0ac09 Decode(byte value)
        {
            if ((value & 0x01) != 0)
            {
                return __n5ea6d85d0fbe5fe428c0ac09.OpenLoopInsufficientEngineTemperture;
            }
            if ((value & 0x02) != 0)
            {
                return __n5ea6d85d0fbe5fe428c0ac09.ClosedLoop;
            }
            if ((value & 0x04) != 0)
            {
                return __n5ea6d85d0fbe5fe428c0ac09.OpenLoopPartialRichMixture;
            }
            if ((value & 0x08) != 0)
            {
                return __n5ea6d85d0fbe5fe428c0ac09.OpenLoopPartialLeanMixture;
            }
            return __n5ea6d85d0fbe5fe428c0ac09.ClosedLoopFault;
        }
    }
}
