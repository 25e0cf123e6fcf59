// Stand-in for the OBD adapter and the car behind it: the simulated car and its two ECUs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace AdapterSimulator
{
    /// <summary>
    /// A petrol car on CAN 11/500 with the engine ECU (answers on 7E8) and the transmission ECU (7E9).
    /// Its live values follow slow sine waves of the elapsed seconds; the stored, pending and
    /// permanent trouble codes and the freeze frame stay until a clear request (mode 04) clears them.
    /// Values are encoded as SAE J1979 gives them.
    /// </summary>
    class Vehicle
    {
        public const int Engine = 0x7E8, Transmission = 0x7E9;

        const string Vin = "1M8GDM9AXKP042788";
        const string CalibrationId = "SIMCAL-ECM-00042";
        static readonly byte[] EngineName = Encoding.ASCII.GetBytes("ECM\0-EngineControl\0\0");
        static readonly byte[] TransmissionName = Encoding.ASCII.GetBytes("TCM\0-TransmissionCtl");

        static readonly int[] EnginePids =
        {
            0x00, 0x01, 0x03, 0x04, 0x05, 0x06, 0x07, 0x0B, 0x0C, 0x0D, 0x0F, 0x10, 0x11, 0x13, 0x14, 0x15,
            0x1C, 0x1F, 0x20, 0x21, 0x2F, 0x31, 0x33, 0x40, 0x42, 0x46, 0x4D, 0x51, 0x5E
        };
        static readonly int[] TransmissionPids = { 0x00, 0x0D, 0x1C };
        static readonly int[] FreezeFramePids = { 0x00, 0x02, 0x04, 0x05, 0x06, 0x07, 0x0B, 0x0C, 0x0D, 0x0F, 0x11 };
        static readonly int[] MonitorIds = { 0x00, 0x01, 0x20, 0x21 };
        static readonly int[] EngineInfoTypes = { 0x00, 0x02, 0x04, 0x0A };
        static readonly int[] TransmissionInfoTypes = { 0x00, 0x0A };

        /// <summary>Seconds a monitor needs to run to completion after the codes were cleared.</summary>
        const double MonitorRunSeconds = 120;

        readonly object gate = new object();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly List<int> stored = new List<int> { 0x0301, 0x0420 };
        readonly List<int> pending = new List<int> { 0x0171 };
        readonly List<int> permanent = new List<int> { 0x0420 };
        Dictionary<int, byte[]> freezeFrame;
        double clearedAt = double.NegativeInfinity;
        double kmBeforeClear = 1234;

        public Vehicle()
        {
            // The first stored code was set 40 seconds into an earlier drive: freeze that moment.
            freezeFrame = FreezeFramePids.Where(pid => pid > 0x02).ToDictionary(pid => pid, pid => Live(pid, 40));
            freezeFrame[0x02] = Dtc(stored[0]);
        }

        public bool IgnitionOn { get; set; } = true;

        /// <summary>The car stands still with the engine idling (speed 0); the freeze frame keeps its drive.</summary>
        public bool Parked { get; set; }

        double Seconds => clock.Elapsed.TotalSeconds;

        /// <summary>Battery voltage at the adapter's pin 16: charging with the engine running.</summary>
        public double BatteryVoltage => IgnitionOn ? 14.1 + 0.1 * Math.Sin(Seconds / 5) : 12.6 - 0.05 * Math.Sin(Seconds / 30);

        double Speed(double t) => Parked ? 0 : 45 + 40 * Math.Sin(2 * Math.PI * t / 90);
        double Rpm(double t) => 800 + 28 * Speed(t);
        double Load(double t) => 18 + 0.5 * Speed(t);
        static double ShortTermTrim(double t) => 3 * Math.Sin(2 * Math.PI * t / 7);

        /// <summary>Kilometres driven between two moments (the integral of Speed).</summary>
        double Kilometres(double from, double to)
        {
            if (Parked)
            {
                return 0;
            }
            Func<double, double> distance = t => 45 * t - 40 * 90 / (2 * Math.PI) * Math.Cos(2 * Math.PI * t / 90);
            return (distance(to) - distance(from)) / 3600;
        }

        /// <summary>The ECUs' answers to one request: response id and data, none for what no ECU supports.</summary>
        public List<KeyValuePair<int, byte[]>> Request(byte[] request, int? target)
        {
            var answers = new List<KeyValuePair<int, byte[]>>();
            lock (gate)
            {
                foreach (int ecu in new[] { Engine, Transmission })
                {
                    byte[] data = target == null || target == ecu ? Answer(ecu, request) : null;
                    if (data != null)
                    {
                        answers.Add(new KeyValuePair<int, byte[]>(ecu, data));
                    }
                }
            }
            return answers;
        }

        byte[] Answer(int ecu, byte[] request)
        {
            int mode = request[0];
            int pid = request.Length > 1 ? request[1] : -1;
            bool engine = ecu == Engine;
            byte[] data = null;
            switch (mode)
            {
                case 0x01:
                    return Mode01(engine ? EnginePids : TransmissionPids, request);
                case 0x02:
                    if (engine && freezeFrame != null && (request.Length < 3 || request[2] == 0))
                    {
                        data = pid == 0 ? Bitmap(FreezeFramePids, 0) : freezeFrame.ContainsKey(pid) ? freezeFrame[pid] : null;
                        return data == null ? null : Concat(0x42, pid, 0x00, data);
                    }
                    return null;
                case 0x03:
                case 0x07:
                case 0x0A:
                    if (!engine || request.Length != 1)
                    {
                        return null;
                    }
                    List<int> codes = mode == 0x03 ? stored : mode == 0x07 ? pending : permanent;
                    return Concat(mode + 0x40, codes.Count, codes.SelectMany(Dtc).ToArray());
                case 0x04:
                    if (!engine || request.Length != 1)
                    {
                        return null;
                    }
                    Clear();
                    return new byte[] { 0x44 };
                case 0x06:
                    data = engine && request.Length == 2 ? TestResults(pid) : null;
                    return data == null ? null : Concat(0x46, data);
                case 0x09:
                    data = request.Length == 2 ? Information(engine, pid) : null;
                    return data == null ? null : Concat(0x49, pid, data);
            }
            // Mode 05 (oxygen sensor tests) is not answered on CAN; mode 06 holds those results.
            return null;
        }

        /// <summary>Mode 01 answers every supported PID of the request (up to six on CAN).</summary>
        byte[] Mode01(int[] supported, byte[] request)
        {
            var data = new List<byte> { 0x41 };
            foreach (int pid in request.Skip(1).Take(6).Where(p => supported.Contains(p)))
            {
                data.Add((byte)pid);
                data.AddRange(pid % 0x20 == 0 ? Bitmap(supported, pid) : Current(pid));
            }
            return data.Count > 1 ? data.ToArray() : null;
        }

        /// <summary>The supported bitmap for the 32 ids after first: bit 7 of the first byte is first + 1.</summary>
        static byte[] Bitmap(int[] supported, int first)
        {
            var bytes = new byte[4];
            foreach (int id in supported.Where(id => id > first && id <= first + 32))
            {
                int bit = id - first - 1;
                bytes[bit / 8] |= (byte)(0x80 >> bit % 8);
            }
            return bytes;
        }

        /// <summary>Values that depend on the codes and the clear as well as on time.</summary>
        byte[] Current(int pid)
        {
            double t = Seconds;
            bool mil = stored.Count > 0;
            switch (pid)
            {
                case 0x01:
                    // Spark ignition; misfire, fuel and component monitors (continuous) complete; catalyst,
                    // EVAP, O2 sensor, O2 heater and EGR monitors supported, EVAP never completing.
                    byte incomplete = (byte)(t - clearedAt < MonitorRunSeconds ? 0xE5 : 0x04);
                    return new[] { (byte)((mil ? 0x80 : 0) | Math.Min(stored.Count, 0x7F)), (byte)0x07, (byte)0xE5, incomplete };
                case 0x21:
                    return Word(mil ? 37 + Kilometres(0, t) : 0);
                case 0x31:
                    return Word(kmBeforeClear + Kilometres(Math.Max(clearedAt, 0), t));
                case 0x4D:
                    return Word(mil ? 25 + t / 60 : 0);
            }
            return Live(pid, t);
        }

        /// <summary>Live values at t seconds after the engine started.</summary>
        byte[] Live(int pid, double t)
        {
            double speed = Speed(t), rpm = Rpm(t), load = Load(t), trim = ShortTermTrim(t);
            switch (pid)
            {
                case 0x03: return new byte[] { 0x02, 0x00 };                     // fuel system 1 in closed loop
                case 0x04: return One(load * 255 / 100);
                case 0x05: return One(90 - 70 * Math.Exp(-t / 120) + 40);         // coolant warming up from 20 C
                case 0x06: return One(128 + trim * 128 / 100);
                case 0x07: return One(128 + 4.7 * 128 / 100);
                case 0x0B: return One(30 + 0.9 * load);
                case 0x0C: return Word(rpm * 4);
                case 0x0D: return One(speed);
                case 0x0F: return One(24 + 2 * Math.Sin(t / 300) + 40);
                case 0x10: return Word(rpm * load / 8000 * 100);
                case 0x11: return One((14 + 0.45 * speed) * 255 / 100);
                case 0x13: return new byte[] { 0x03 };                           // bank 1 sensors 1 and 2
                case 0x14: return new[] { One((0.45 + 0.4 * Math.Sin(2 * Math.PI * t / 1.3)) / 0.005)[0], One(128 + trim * 128 / 100)[0] };
                case 0x15: return new[] { One(0.68 / 0.005)[0], (byte)0xFF };    // downstream: not used for trim
                case 0x1C: return new byte[] { 0x01 };                           // OBD-II as defined by CARB
                case 0x1F: return Word(t);
                case 0x2F: return One(Math.Max(5, 62 - t / 600) * 255 / 100);
                case 0x33: return new byte[] { 101 };
                case 0x42: return Word((14.1 + 0.1 * Math.Sin(t / 5)) * 1000);
                case 0x46: return One(21 + 40);
                case 0x51: return new byte[] { 0x01 };                           // gasoline
                case 0x5E: return Word((0.6 + 0.08 * load + 0.04 * speed) * 20);  // fuel rate, L/h
            }
            return null;
        }

        /// <summary>
        /// Mode 06 results in the CAN format, per test: MID, TID, unit and scaling id, value, minimum,
        /// maximum. After a clear the results read zero until the monitors have run again.
        /// </summary>
        byte[] TestResults(int mid)
        {
            if (mid % 0x20 == 0)
            {
                return MonitorIds.Contains(mid) ? Concat(mid, Bitmap(MonitorIds, mid)) : null;
            }
            bool ran = Seconds - clearedAt >= MonitorRunSeconds;
            Func<int, int, int, int, int, byte[]> test = (tid, unit, value, min, max) => ran
                ? Concat(mid, tid, unit, Word(value), Word(min), Word(max))
                : Concat(mid, tid, unit, new byte[6]);
            switch (mid)
            {
                case 0x01:   // O2 sensor bank 1 sensor 1: rich-to-lean threshold (0.122 mV) and response time (ms)
                    return Concat(test(0x01, 0x0A, 3689, 3280, 4100), test(0x85, 0x10, 72, 0, 400));
                case 0x21:   // catalyst bank 1: the efficiency ratio fails its limit, as P0420 says
                    return test(0x80, 0x01, 142, 0, 120);
            }
            return null;
        }

        byte[] Information(bool engine, int type)
        {
            if (!(engine ? EngineInfoTypes : TransmissionInfoTypes).Contains(type))
            {
                return null;
            }
            switch (type)
            {
                case 0x00: return Bitmap(engine ? EngineInfoTypes : TransmissionInfoTypes, 0);
                case 0x02: return Concat(0x01, Encoding.ASCII.GetBytes(Vin));
                case 0x04: return Concat(0x01, Encoding.ASCII.GetBytes(CalibrationId));
                default: return Concat(0x01, engine ? EngineName : TransmissionName);
            }
        }

        /// <summary>Mode 04: stored and pending codes and the freeze frame go, the MIL goes off, the monitors start over.</summary>
        void Clear()
        {
            stored.Clear();
            pending.Clear();
            freezeFrame = null;
            clearedAt = Seconds;
            kmBeforeClear = 0;
        }

        /// <summary>Two-byte DTC: the letter P, C, B, U in the top two bits, then three hex digits.</summary>
        static byte[] Dtc(int code) => new[] { (byte)(code >> 8), (byte)code };

        static byte[] One(double value) => new[] { (byte)Math.Max(0, Math.Min(255, Math.Round(value))) };

        static byte[] Word(double value)
        {
            int word = (int)Math.Max(0, Math.Min(65535, Math.Round(value)));
            return new[] { (byte)(word >> 8), (byte)word };
        }

        static byte[] Concat(params object[] parts)
        {
            return parts.SelectMany(p => p is byte[] ? (byte[])p : new[] { Convert.ToByte(p) }).ToArray();
        }
    }
}
