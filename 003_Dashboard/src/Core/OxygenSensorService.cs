using System;
using System.Collections.Generic;
using System.Globalization;
using Reports;
using Strings = WelmeBex.Resources.General.Strings;

namespace Core
{
    /// <summary>
    /// Reads the oxygen sensors of the selected ECU and their test results (SAE J1979 mode 05).
    /// The sensors present come from PID 13 (two banks of four) or PID 1D (four banks of two),
    /// one bit each; a sensor's number in mode 05 is its bit's place counted from 1. Each test
    /// (TID) answers its value, minimum and maximum in one byte each. CAN has no mode 05: there
    /// the sensors' results are on-board monitoring tests (mode 06), and only the sensors are read.
    /// </summary>
    public class OxygenSensorService
    {
        /// <summary>
        /// The tests SAE J1979 defines, TIDs 01 to 0A: what each measures, its scale per bit and
        /// its unit.
        /// </summary>
        private static readonly string[] descriptions =
        {
            "Rich to lean sensor threshold voltage", "Lean to rich sensor threshold voltage",
            "Low sensor voltage for switch time calculation", "High sensor voltage for switch time calculation",
            "Rich to lean sensor switch time", "Lean to rich sensor switch time",
            "Minimum sensor voltage for test cycle", "Maximum sensor voltage for test cycle",
            "Time between sensor transitions", "Sensor period"
        };
        private static readonly double[] scales = { 0.005, 0.005, 0.005, 0.005, 0.004, 0.004, 0.005, 0.005, 0.04, 0.04 };
        private static readonly string[] units = { "V", "V", "V", "V", "s", "s", "V", "V", "s", "s" };

        /// <summary>
        /// The manufacturer's test whose presence makes the results count as complete.
        /// </summary>
        private const int PassFailTest = 0x81;

        private readonly EcuSelectionModel session;

        internal OxygenSensorService(EcuSelectionModel session)
        {
            this.session = session;
        }

        /// <summary>
        /// Reads which sensors the vehicle has and, off CAN, every supported test of each.
        /// </summary>
        public OxygenSensors ReadAll()
        {
            List<SensorInfo> sensors = ReadSensors();
            List<SensorGroup> groups = new List<SensorGroup>();
            if (session.IsCan())
            {
                return new OxygenSensors(sensors, groups, false);
            }
            EcuPidInfo tests = EcuPidInfo.Read(baseId => session.RequestSelected(Request(baseId, 0), 2));
            for (int number = 1; number <= sensors.Count; number++)
            {
                if (!sensors[number - 1].Available())
                {
                    continue;
                }
                List<SensorReading> readings = new List<SensorReading>();
                foreach (int tid in tests.GetPids())
                {
                    byte[] data = session.RequestSelected(Request(tid, number), 2);
                    if (data != null && data.Length >= 3)
                    {
                        readings.Add(Decode(tid, data));
                    }
                }
                groups.Add(new SensorGroup(sensors[number - 1], readings));
            }
            return new OxygenSensors(sensors, groups, tests.IsSupported(PassFailTest));
        }

        /// <summary>
        /// Every sensor place of the layout the vehicle reports, and whether it has a sensor
        /// there; none when it reports neither PID.
        /// </summary>
        private List<SensorInfo> ReadSensors()
        {
            List<SensorInfo> sensors = new List<SensorInfo>();
            int perBank = 4;
            byte[] present = session.RequestSelected(0x01, 0x13);
            if (present == null || present.Length < 1)
            {
                perBank = 2;
                present = session.RequestSelected(0x01, 0x1D);
            }
            if (present == null || present.Length < 1)
            {
                return sensors;
            }
            for (int bit = 0; bit < 8; bit++)
            {
                string name = string.Format(CultureInfo.CurrentCulture, "{0} {1} {2} {3}", Strings.BankText, bit / perBank + 1, Strings.SensorText, bit % perBank + 1);
                sensors.Add(new SensorInfo(name, (present[0] & (1 << bit)) != 0));
            }
            return sensors;
        }

        private static string Request(int tid, int sensor)
        {
            return "05" + tid.ToString("X2", CultureInfo.InvariantCulture) + sensor.ToString("X2", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A test's value and limits. The manufacturer's tests (from 81) read raw, without a unit.
        /// </summary>
        internal static SensorReading Decode(int tid, byte[] data)
        {
            if (tid <= descriptions.Length)
            {
                double scale = scales[tid - 1];
                return new SensorReading(descriptions[tid - 1], data[0] * scale, data[1] * scale, data[2] * scale, units[tid - 1]);
            }
            string description = string.Format(CultureInfo.InvariantCulture, "TID ${0:X2}", tid);
            return new SensorReading(description, data[0], data[1], data[2], string.Empty);
        }
    }
}
