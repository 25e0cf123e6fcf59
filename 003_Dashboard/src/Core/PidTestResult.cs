using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The answers to a PID test: the data each ECU answered with, the request's echo taken off,
    /// in the order of the ECUs' addresses.
    /// </summary>
    public class PidTestResult
    {
        private readonly List<byte[]> answers;

        public PidTestResult(IEnumerable<byte[]> answers)
        {
            this.answers = new List<byte[]>(answers);
        }

        /// <summary>
        /// The number of ECUs that answered.
        /// </summary>
        public int GetAnswerCount()
        {
            return answers.Count;
        }

        /// <summary>
        /// The data of the answer at the index, as hex bytes.
        /// </summary>
        public string GetAnswerData(int index)
        {
            return BitConverter.ToString(answers[index]).Replace('-', ' ');
        }
    }
}
