using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The fuel economy calculations, one for each fuel rate PID, made when first asked for, so
    /// their PIDs keep their identity.
    /// </summary>
    public static class __n01baaa01aadb7624b7bd17b7
    {
        private static readonly Dictionary<string, __n5aed7c4675fb4d97c356f668> calculations = new Dictionary<string, __n5aed7c4675fb4d97c356f668>();

        /// <summary>
        /// The fuel economy worked out from the fuel rate PID.
        /// </summary>
        public static __n5aed7c4675fb4d97c356f668 __n00bd9a8d17fe93e91fb4a867(PidCodepoint fuelRate)
        {
            lock (calculations)
            {
                __n5aed7c4675fb4d97c356f668 calculation;
                if (!calculations.TryGetValue(fuelRate.GetIdentifier(), out calculation))
                {
                    calculation = new __n5aed7c4675fb4d97c356f668(fuelRate);
                    calculations.Add(fuelRate.GetIdentifier(), calculation);
                }
                return calculation;
            }
        }
    }
}
