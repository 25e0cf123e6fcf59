using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Core
{
    /// <summary>
    /// Decodes the data of a standard PID (SAE J1979 mode 01, and the same PIDs in a freeze
    /// frame) into its value: A, B are the first and second data bytes.
    /// </summary>
    internal static class ObdValueDecoder
    {
        private class Formula
        {
            public PidCodepoint Pid;
            public int Length;
            public Func<int, int, double> Value;
        }

        private static readonly Dictionary<int, Formula> formulas = new Dictionary<int, Formula>();

        static ObdValueDecoder()
        {
            Add(0x04, "Calculated engine load", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x05, "Engine coolant temperature", "°C", 1, (a, b) => a - 40);
            Add(0x06, "Short term fuel trim - Bank 1", "%", 1, (a, b) => (a - 128) * 100.0 / 128);
            Add(0x07, "Long term fuel trim - Bank 1", "%", 1, (a, b) => (a - 128) * 100.0 / 128);
            Add(0x08, "Short term fuel trim - Bank 2", "%", 1, (a, b) => (a - 128) * 100.0 / 128);
            Add(0x09, "Long term fuel trim - Bank 2", "%", 1, (a, b) => (a - 128) * 100.0 / 128);
            Add(0x0A, "Fuel pressure", "kPa", 1, (a, b) => 3 * a);
            Add(0x0B, "Intake manifold absolute pressure", "kPa", 1, (a, b) => a);
            Add(0x0C, "Engine RPM", "rpm", 2, (a, b) => (256 * a + b) / 4.0);
            Add(0x0D, "Vehicle speed", "km/h", 1, (a, b) => a);
            Add(0x0E, "Timing advance", "°", 1, (a, b) => a / 2.0 - 64);
            Add(0x0F, "Intake air temperature", "°C", 1, (a, b) => a - 40);
            Add(0x10, "MAF air flow rate", "g/s", 2, (a, b) => (256 * a + b) / 100.0);
            Add(0x11, "Throttle position", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x14, "Oxygen sensor 1 voltage", "V", 1, (a, b) => a / 200.0);
            Add(0x15, "Oxygen sensor 2 voltage", "V", 1, (a, b) => a / 200.0);
            Add(0x16, "Oxygen sensor 3 voltage", "V", 1, (a, b) => a / 200.0);
            Add(0x17, "Oxygen sensor 4 voltage", "V", 1, (a, b) => a / 200.0);
            Add(0x18, "Oxygen sensor 5 voltage", "V", 1, (a, b) => a / 200.0);
            Add(0x19, "Oxygen sensor 6 voltage", "V", 1, (a, b) => a / 200.0);
            Add(0x1A, "Oxygen sensor 7 voltage", "V", 1, (a, b) => a / 200.0);
            Add(0x1B, "Oxygen sensor 8 voltage", "V", 1, (a, b) => a / 200.0);
            Add(0x1F, "Run time since engine start", "s", 2, (a, b) => 256 * a + b);
            Add(0x21, "Distance traveled with MIL on", "km", 2, (a, b) => 256 * a + b);
            Add(0x22, "Fuel rail pressure", "kPa", 2, (a, b) => 0.079 * (256 * a + b));
            Add(0x23, "Fuel rail gauge pressure", "kPa", 2, (a, b) => 10 * (256 * a + b));
            Add(0x2C, "Commanded EGR", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x2D, "EGR error", "%", 1, (a, b) => (a - 128) * 100.0 / 128);
            Add(0x2E, "Commanded evaporative purge", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x2F, "Fuel tank level input", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x30, "Warm-ups since codes cleared", string.Empty, 1, (a, b) => a);
            Add(0x31, "Distance traveled since codes cleared", "km", 2, (a, b) => 256 * a + b);
            Add(0x33, "Absolute barometric pressure", "kPa", 1, (a, b) => a);
            Add(0x42, "Control module voltage", "V", 2, (a, b) => (256 * a + b) / 1000.0);
            Add(0x43, "Absolute load value", "%", 2, (a, b) => (256 * a + b) * 100.0 / 255);
            Add(0x44, "Commanded air-fuel equivalence ratio", string.Empty, 2, (a, b) => (256 * a + b) * 2.0 / 65536);
            Add(0x45, "Relative throttle position", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x46, "Ambient air temperature", "°C", 1, (a, b) => a - 40);
            Add(0x47, "Absolute throttle position B", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x48, "Absolute throttle position C", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x49, "Accelerator pedal position D", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x4A, "Accelerator pedal position E", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x4B, "Accelerator pedal position F", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x4C, "Commanded throttle actuator", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x4D, "Time run with MIL on", "min", 2, (a, b) => 256 * a + b);
            Add(0x4E, "Time since trouble codes cleared", "min", 2, (a, b) => 256 * a + b);
            Add(0x52, "Ethanol fuel", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x5A, "Relative accelerator pedal position", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x5B, "Hybrid battery pack remaining life", "%", 1, (a, b) => a * 100.0 / 255);
            Add(0x5C, "Engine oil temperature", "°C", 1, (a, b) => a - 40);
            Add(0x5E, "Engine fuel rate", "L/h", 2, (a, b) => (256 * a + b) / 20.0);
        }

        private static void Add(int pid, string name, string units, int length, Func<int, int, double> value)
        {
            string key = "01" + pid.ToString("X2", CultureInfo.InvariantCulture);
            formulas.Add(pid, new Formula { Pid = new StandardPid(key, name, units, true), Length = length, Value = value });
        }

        /// <summary>
        /// The value of a numeric PID; false for a PID without a numeric formula (bit-encoded
        /// PIDs such as the monitor status or the fuel system status) or too few bytes.
        /// </summary>
        public static bool TryDecode(int pid, byte[] data, out double value)
        {
            value = 0;
            Formula formula;
            if (data == null || !formulas.TryGetValue(pid, out formula) || data.Length < formula.Length)
            {
                return false;
            }
            value = formula.Value(data[0], formula.Length > 1 ? data[1] : 0);
            return true;
        }

        /// <summary>
        /// The PID's value: a number for the PIDs with a formula, else the data bytes in hex.
        /// </summary>
        public static ParameterBase Decode(int pid, byte[] data)
        {
            Formula formula;
            if (formulas.TryGetValue(pid, out formula) && data.Length >= formula.Length)
            {
                return new DataItem(formula.Pid, formula.Value(data[0], formula.Length > 1 ? data[1] : 0));
            }
            string key = "01" + pid.ToString("X2", CultureInfo.InvariantCulture);
            return new PidResponse(new StandardPid(key, key, string.Empty, false), BitConverter.ToString(data).Replace('-', ' '));
        }

        /// <summary>
        /// The standard PIDs with a formula, in PID order.
        /// </summary>
        public static IEnumerable<PidCodepoint> GetPids()
        {
            return formulas.OrderBy(entry => entry.Key).Select(entry => entry.Value.Pid);
        }
    }
}
