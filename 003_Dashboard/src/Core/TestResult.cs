using System;

namespace Core
{
    /// <summary>
    /// The answer to one check of a connected vehicle: the value decoded from it; null when the
    /// vehicle gave none.
    /// </summary>
    public class TestResult
    {
        private readonly object value;

        public TestResult(object value)
        {
            this.value = value;
        }

        public object GetValue()
        {
            return value;
        }
    }
}
