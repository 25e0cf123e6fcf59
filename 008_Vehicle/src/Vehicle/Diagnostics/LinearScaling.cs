using System;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Decodes a response as one unsigned big-endian number times a scale.
    /// </summary>
    internal class LinearScaling : DiagnosticProtocol
    {
        private readonly double scale;

        internal LinearScaling(double scale) : base(0)
        {
            this.scale = scale;
        }

        public override Unit ParseFrame(byte[] datum, DateTime timestamp, ValueUnit outputEquipmentUnitType)
        {
            double raw = 0;
            foreach (byte b in datum)
                raw = raw * 256 + b;
            return new Unit(raw * scale, timestamp);
        }

        internal override DataValue BuildFrame(DataItem adjustmentValue, DateTime timestamp, double adjustmentValueZ, ValueUnit outputEquipmentUnitType)
        {
            return new TimedReading(adjustmentValue, timestamp, adjustmentValueZ, outputEquipmentUnitType);
        }
    }
}
