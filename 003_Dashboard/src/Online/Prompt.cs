using System;
using System.Threading;

namespace Online
{
    /// <summary>
    /// A prompt to navigate: a yes/no question that the navigation service asks the user, and
    /// waits on, possibly from a background thread.
    /// </summary>
    public class Prompt
    {
        private readonly ManualResetEvent answered = new ManualResetEvent(false);
        private bool answer;

        public Prompt(string caption, string message)
        {
            this.Caption = caption;
            this.Message = message;
        }

        public string Caption { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// Gives the user's answer and releases the asker.
        /// </summary>
        public void SetAnswer(bool accepted)
        {
            this.answer = accepted;
            this.answered.Set();
        }

        /// <summary>
        /// Waits until the question is answered and returns the answer.
        /// </summary>
        public bool WaitForAnswer()
        {
            this.answered.WaitOne();
            return this.answer;
        }
    }
}
