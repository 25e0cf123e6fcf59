using System;
using System.Collections;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Calibration counters: the in-use performance tracking counters in the order the vehicle
    /// reports them.
    /// </summary>
    public class __n8155675d252720b1ca30eca6 : IEnumerable<__n77976865d207713fc591aa6a>
    {
        private List<__n77976865d207713fc591aa6a> counters = new List<__n77976865d207713fc591aa6a>();

        internal void Add(__n77976865d207713fc591aa6a counter)
        {
            counters.Add(counter);
        }

        public IEnumerator<__n77976865d207713fc591aa6a> GetEnumerator()
        {
            return counters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
