using System;

namespace Core
{
    /// <summary>
    /// A PID a vehicle maker defines over the standard PIDs: a calculated PID of the manufacturer
    /// catalogue, offered for the vehicles that answer the PIDs its equation refers to.
    /// </summary>
    public class ManufacturerPid : CalculatedPid
    {
        private readonly string manufacturer;

        public ManufacturerPid(string key, string name, string units, string manufacturer, PidEquation equation)
            : base(key, name, units, equation)
        {
            this.manufacturer = manufacturer;
        }

        public override string Manufacturer
        {
            get { return manufacturer; }
        }
    }
}
