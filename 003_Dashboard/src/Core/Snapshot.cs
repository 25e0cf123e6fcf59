using System;
using System.Collections;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// A group of parameter values read together, such as one frame of freeze frame data.
    /// </summary>
    public class Snapshot : IEnumerable<ParameterBase>
    {
        private readonly List<ParameterBase> values;

        public Snapshot(IEnumerable<ParameterBase> values)
        {
            this.values = new List<ParameterBase>(values);
        }

        public int Count
        {
            get { return values.Count; }
        }

        public IEnumerator<ParameterBase> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
