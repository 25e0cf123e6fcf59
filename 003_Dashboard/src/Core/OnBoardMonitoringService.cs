using System;
using System.Collections.Generic;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// Reads the on-board monitoring test results (SAE J1979 mode 06) of the selected ECU. On CAN
    /// each monitor (OBDMID) answers its tests as nine-byte records: MID, test id, unit and
    /// scaling id, then value, minimum and maximum in two bytes each. The older protocols answer
    /// per test id with a component id whose bit 7 tells whether the one limit is a minimum.
    /// </summary>
    public class OnBoardMonitoringService
    {
        /// <summary>
        /// The factor of each unit and scaling id (J1979 appendix E); ids from 0x80 up read their
        /// values as signed. An id not listed reads raw.
        /// </summary>
        private static readonly Dictionary<int, double> scaling = new Dictionary<int, double>
        {
            { 0x01, 1 }, { 0x02, 0.1 }, { 0x03, 0.01 }, { 0x04, 0.001 }, { 0x05, 0.0000305 }, { 0x06, 0.000305 },
            { 0x07, 0.25 }, { 0x08, 0.01 }, { 0x09, 1 }, { 0x0A, 0.122 }, { 0x0B, 0.001 }, { 0x0C, 0.01 },
            { 0x0D, 0.00390625 }, { 0x0E, 0.001 }, { 0x0F, 0.01 }, { 0x10, 1 }, { 0x11, 100 }, { 0x12, 1 },
            { 0x13, 1 }, { 0x14, 1 }, { 0x15, 1 }, { 0x16, 0.1 }, { 0x17, 0.01 }, { 0x18, 0.0117 },
            { 0x19, 0.079 }, { 0x1A, 1 }, { 0x1B, 10 }, { 0x1C, 0.01 }, { 0x1D, 0.5 }, { 0x1E, 0.0000305 },
            { 0x1F, 0.05 }, { 0x20, 0.00390625 }, { 0x21, 1 }, { 0x22, 1 }, { 0x23, 1 }, { 0x24, 1 },
            { 0x25, 1 }, { 0x26, 0.1 }, { 0x27, 0.01 }, { 0x28, 1 }, { 0x29, 0.25 }, { 0x2A, 0.001 },
            { 0x2B, 1 }, { 0x2C, 0.01 }, { 0x2D, 0.01 }, { 0x2E, 1 }, { 0x2F, 0.01 }, { 0x30, 0.001526 },
            { 0x31, 0.001 }, { 0x32, 0.0000305 }, { 0x33, 0.00024414 }, { 0x34, 1 }, { 0x35, 10 }, { 0x36, 0.01 },
            { 0x37, 0.1 }, { 0x38, 1 }, { 0x39, 0.01 },
            { 0x81, 1 }, { 0x82, 0.1 }, { 0x83, 0.01 }, { 0x84, 0.001 }, { 0x85, 0.0000305 }, { 0x86, 0.000305 },
            { 0x8A, 0.122 }, { 0x8B, 0.001 }, { 0x8C, 0.01 }, { 0x8D, 0.00390625 }, { 0x8E, 0.001 }, { 0x90, 1 },
            { 0x96, 0.1 }, { 0xAF, 0.01 }, { 0xB0, 0.003052 }, { 0xFC, 0.01 }, { 0xFD, 0.001 }, { 0xFE, 0.25 }
        };

        /// <summary>
        /// The unit of each unit and scaling id (J1979 appendix E); the raw ids have none.
        /// </summary>
        private static readonly Dictionary<int, string> units = new Dictionary<int, string>
        {
            { 0x07, "rpm" }, { 0x08, "km/h" }, { 0x09, "km/h" }, { 0x0A, "mV" }, { 0x0B, "V" }, { 0x0C, "V" },
            { 0x0D, "mA" }, { 0x0E, "A" }, { 0x0F, "A" }, { 0x10, "ms" }, { 0x11, "ms" }, { 0x12, "s" },
            { 0x13, "mOhm" }, { 0x14, "Ohm" }, { 0x15, "kOhm" }, { 0x16, "°C" }, { 0x17, "kPa" }, { 0x18, "kPa" },
            { 0x19, "kPa" }, { 0x1A, "kPa" }, { 0x1B, "kPa" }, { 0x1C, "°" }, { 0x1D, "°" }, { 0x1E, "lambda" },
            { 0x1F, "A/F" }, { 0x20, "ratio" }, { 0x21, "mHz" }, { 0x22, "Hz" }, { 0x23, "kHz" }, { 0x24, "counts" },
            { 0x25, "km" }, { 0x26, "mV/ms" }, { 0x27, "g/s" }, { 0x28, "g/s" }, { 0x29, "Pa/s" }, { 0x2A, "kg/h" },
            { 0x2B, "switches" }, { 0x2C, "g/cyl" }, { 0x2D, "mg/stroke" }, { 0x2F, "%" }, { 0x30, "%" }, { 0x31, "L" },
            { 0x32, "in" }, { 0x33, "ratio" }, { 0x34, "min" }, { 0x35, "ms" }, { 0x36, "g" }, { 0x37, "g" },
            { 0x38, "g" }, { 0x39, "%" },
            { 0x8A, "mV" }, { 0x8B, "V" }, { 0x8C, "V" }, { 0x8D, "mA" }, { 0x8E, "A" }, { 0x90, "ms" },
            { 0x96, "°C" }, { 0xAF, "%" }, { 0xB0, "%" }, { 0xFC, "kPa" }, { 0xFD, "kPa" }, { 0xFE, "Pa" }
        };

        private readonly EcuSelectionModel session;

        internal OnBoardMonitoringService(EcuSelectionModel session)
        {
            this.session = session;
        }

        /// <summary>
        /// Reads every test of every monitor (or test id) the ECU supports, in order.
        /// </summary>
        public TroubleCodeCollection ReadAll()
        {
            bool can = session.IsCan();
            List<TroubleCodeBase> results = new List<TroubleCodeBase>();
            foreach (int id in ReadSupported())
            {
                byte[] data = session.RequestSelected(0x06, id);
                if (data == null)
                {
                    continue;
                }
                if (can)
                {
                    // The first record's MID went with the echo; each next record repeats it.
                    byte[] records = new byte[data.Length + 1];
                    records[0] = (byte)id;
                    Array.Copy(data, 0, records, 1, data.Length);
                    results.AddRange(DecodeCanRecords(records));
                }
                else if (data.Length >= 5)
                {
                    bool minimum = (data[0] & 0x80) != 0;
                    results.Add(new ThresholdTroubleCode(ValueKind.Integer, id, minimum ? LimitKind.min : LimitKind.max, (data[3] << 8) | data[4], (data[1] << 8) | data[2]));
                }
            }
            return new TroubleCodeCollection(true, results);
        }

        /// <summary>
        /// The monitors (or test ids) announced in the support masks 00, 20, 40 and on.
        /// </summary>
        private List<int> ReadSupported()
        {
            return EcuPidInfo.Read(baseId => session.RequestSelected(0x06, baseId)).GetPids();
        }

        /// <summary>
        /// The tests of a CAN answer's nine-byte records. A test whose value and limits all read
        /// zero has not run yet and is kept as not valid.
        /// </summary>
        internal static List<TroubleCodeBase> DecodeCanRecords(byte[] records)
        {
            List<TroubleCodeBase> results = new List<TroubleCodeBase>();
            for (int i = 0; i + 9 <= records.Length; i += 9)
            {
                int unit = records[i + 2];
                double factor;
                if (!scaling.TryGetValue(unit, out factor))
                {
                    factor = 1;
                }
                string unitText;
                units.TryGetValue(unit, out unitText);
                double offset = unit == 0x16 ? -40 : unit == 0x39 ? -327.68 : 0;
                bool signed = unit >= 0x80;
                int raw = (records[i + 3] << 8) | records[i + 4];
                int rawMin = (records[i + 5] << 8) | records[i + 6];
                int rawMax = (records[i + 7] << 8) | records[i + 8];
                bool ran = raw != 0 || rawMin != 0 || rawMax != 0;
                ValueKind kind = factor == 1 && offset == 0 ? ValueKind.Integer : ValueKind.Float;
                results.Add(new RangedTroubleCode((ObdMonitorId)records[i], kind, records[i + 1],
                    Scale(rawMin, signed, factor, offset), Scale(rawMax, signed, factor, offset), Scale(raw, signed, factor, offset), ran) { Units = unitText });
            }
            return results;
        }

        private static double Scale(int raw, bool signed, double factor, double offset)
        {
            return (signed ? (short)raw : raw) * factor + offset;
        }
    }
}
