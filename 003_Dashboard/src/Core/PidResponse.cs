using System;

namespace Core
{
    /// <summary>
    /// A PID response: the value one PID was read with, as text. A numeric response is a
    /// <see cref="DataItem"/>.
    /// </summary>
    public class PidResponse : ParameterBase
    {
        private readonly PidCodepoint pid;
        private readonly string text;

        public PidResponse(PidCodepoint pid, string text)
        {
            this.pid = pid;
            this.text = text;
        }

        /// <summary>
        /// The PID the value was read for.
        /// </summary>
        public PidCodepoint GetPid()
        {
            return pid;
        }

        public override PidCodepoint DescriptionInfo
        {
            get { return pid; }
        }

        public string GetName()
        {
            return pid.Name;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
