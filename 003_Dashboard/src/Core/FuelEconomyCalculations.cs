using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The fuel economy calculations, one for each fuel rate PID, made when first asked for, so
    /// their PIDs keep their identity.
    /// </summary>
    public static class FuelEconomyCalculations
    {
        private static readonly Dictionary<string, FuelEconomyCalculation> calculations = new Dictionary<string, FuelEconomyCalculation>();

        /// <summary>
        /// The fuel economy worked out from the fuel rate PID.
        /// </summary>
        public static FuelEconomyCalculation GetCalculation(PidCodepoint fuelRate)
        {
            lock (calculations)
            {
                FuelEconomyCalculation calculation;
                if (!calculations.TryGetValue(fuelRate.GetIdentifier(), out calculation))
                {
                    calculation = new FuelEconomyCalculation(fuelRate);
                    calculations.Add(fuelRate.GetIdentifier(), calculation);
                }
                return calculation;
            }
        }
    }
}
