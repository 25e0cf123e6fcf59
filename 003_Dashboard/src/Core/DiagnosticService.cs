using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Vehicle.Diagnostics;
using Strings = WelmeBex.Resources.General.Strings;

namespace Core
{
    /// <summary>
    /// Reads and clears the vehicle's trouble codes and reads its monitor status, speaking SAE
    /// J1979 over the core's connection: stored codes (mode 03), pending codes (mode 07),
    /// permanent codes (mode 0A), clearing (mode 04) and the status of PID 01 (mode 01).
    /// </summary>
    public class DiagnosticService
    {
        private readonly EcuSelectionModel session;

        internal DiagnosticService(EcuSelectionModel session)
        {
            this.session = session;
        }

        /// <summary>
        /// Reads the OBD codes of every ECU that answers: stored, pending and permanent, each code
        /// once per status, with the monitor status and the vehicle's VIN and protocol. A null
        /// request reads the OBD codes; a request without them reads none. The status callback,
        /// when given, hears each step.
        /// </summary>
        public TroubleCodeResults ReadTroubleCodes(TroubleCodeRequest request, Action<string> status)
        {
            List<TroubleCode> codes = new List<TroubleCode>();
            if (request == null || request.GetReadObdCodes())
            {
                if (status != null)
                {
                    status(string.Format(Strings.ReadingTroubleCodesText, session.GetSelectedEcuName()));
                }
                codes.AddRange(ReadCodes(0x03, CodeStatus.Confirmed));
                codes.AddRange(ReadCodes(0x07, CodeStatus.Pending));
                codes.AddRange(ReadCodes(0x0A, CodeStatus.Permanent));
            }
            MonitorStatus monitorStatus = ReadMonitorStatus();
            VehicleData.Vehicle vehicle = session.GetEnhancedVehicle();
            return new TroubleCodeResults(vehicle != null ? vehicle.ToString() : string.Empty, ReadVin(), session.GetProtocolName(), codes.ToArray(), monitorStatus);
        }

        /// <summary>
        /// The lamp's state (PID 01), and the code that stored the freeze frame with the frame's
        /// values; no frame leaves both out.
        /// </summary>
        public MonitorStatus ReadMonitorStatus()
        {
            byte[] data = session.RequestSelected(0x01, 0x01);
            if (data == null || data.Length < 4)
            {
                throw new IOException(Strings.MonitorStatusNotAvailableErrorMessage);
            }
            string mil = (data[0] & 0x80) != 0 ? Strings.OnText : Strings.OffText;
            FreezeFrame frame = session.FreezeFrameService.Read(0);
            return frame == null ? new MonitorStatus(mil, null, null) : new MonitorStatus(mil, frame.CodeData, frame.Snapshots);
        }

        /// <summary>
        /// The monitor status of PID 01: the lamp, the number of stored codes and the readiness
        /// monitors the vehicle reports, continuous ones first.
        /// </summary>
        public ReadinessStatus ReadReadinessStatus()
        {
            byte[] data = session.RequestSelected(0x01, 0x01);
            if (data == null || data.Length < 4)
            {
                throw new IOException(Strings.MonitorStatusNotAvailableErrorMessage);
            }
            return DecodeMonitorStatus(data);
        }

        /// <summary>
        /// The freeze frame of the given number, as the freeze frame service reads it.
        /// </summary>
        public FreezeFrame ReadFreezeFrame(int frame)
        {
            return session.FreezeFrameService.Read(frame);
        }

        /// <summary>
        /// Clears the codes, the freeze frame and the monitors' results of every emission ECU
        /// (mode 04). A null report, or one with the OBD codes chosen, clears them; an ECU's
        /// refusal (such as with the engine running) raises an IOException with its answer.
        /// </summary>
        public void ClearCodes(TroubleCodeReport report)
        {
            if (report != null && !report.GetReadObdCodes())
            {
                return;
            }
            Dictionary<EcuIdentifier, byte[]> answers = session.RequestAll("04");
            foreach (byte[] answer in answers.Values)
            {
                if (answer.Length > 0 && answer[0] == 0x44)
                {
                    return;
                }
            }
            throw new IOException(Strings.NoDataReceivedText);
        }

        /// <summary>
        /// The engine runs when its speed (PID 0C) is above zero; no answer throws.
        /// </summary>
        public bool IsEngineRunning()
        {
            byte[] data = session.RequestSelected(0x01, 0x0C);
            if (data == null || data.Length < 2)
            {
                throw new IOException(Strings.NoDataReceivedText);
            }
            return ((data[0] << 8) | data[1]) > 0;
        }

        /// <summary>
        /// The codes every ECU answers a code request of the mode with. On CAN the answer counts
        /// its codes in its first byte; the older protocols pad their answers with empty codes.
        /// </summary>
        internal List<TroubleCode> ReadCodes(int mode, CodeStatus status)
        {
            return ReadCodes(mode, status, null);
        }

        /// <summary>
        /// The codes of a code request's answers, of the given module's only when one is given.
        /// </summary>
        private List<TroubleCode> ReadCodes(int mode, CodeStatus status, ModuleId module)
        {
            List<TroubleCode> codes = new List<TroubleCode>();
            List<string> seen = new List<string>();
            Dictionary<EcuIdentifier, byte[]> answers = session.RequestAll(mode.ToString("X2", CultureInfo.InvariantCulture));
            foreach (KeyValuePair<EcuIdentifier, byte[]> answer in answers)
            {
                if (module != null && answer.Key.Address != module.Address)
                {
                    continue;
                }
                foreach (TroubleCode code in DecodeCodes(answer.Value, mode, status, session.IsCan()))
                {
                    if (!seen.Contains(code.GetCode()))
                    {
                        seen.Add(code.GetCode());
                        codes.Add(code);
                    }
                }
            }
            return codes;
        }

        /// <summary>
        /// The codes of one ECU's answer to a code request (positive answer byte first); none for
        /// any other answer.
        /// </summary>
        internal static List<TroubleCode> DecodeCodes(byte[] answer, int mode, CodeStatus status, bool can)
        {
            List<TroubleCode> codes = new List<TroubleCode>();
            if (answer == null || answer.Length < 1 || answer[0] != mode + 0x40)
            {
                return codes;
            }
            int start = can ? 2 : 1;
            int end = answer.Length;
            if (can && answer.Length > 1)
            {
                end = Math.Min(end, start + 2 * answer[1]);
            }
            for (int i = start; i + 1 < end; i += 2)
            {
                if (answer[i] == 0 && answer[i + 1] == 0)
                {
                    continue;
                }
                codes.Add(DecodeCode(answer[i], answer[i + 1], status));
            }
            return codes;
        }

        /// <summary>
        /// A two-byte code: the top two bits name the system (P, C, B, U), the next two the first
        /// digit, then three hex digits.
        /// </summary>
        internal static TroubleCode DecodeCode(byte high, byte low, CodeStatus status)
        {
            int system = high >> 6;
            string text = "PCBU"[system].ToString() + ((high >> 4) & 0x03).ToString(CultureInfo.InvariantCulture)
                + (high & 0x0F).ToString("X1", CultureInfo.InvariantCulture) + low.ToString("X2", CultureInfo.InvariantCulture);
            TroubleCodeType[] types = { TroubleCodeType.PowerTrain, TroubleCodeType.Chassis, TroubleCodeType.Body, TroubleCodeType.Network };
            return new TroubleCode(text, types[system], status, string.Empty, string.Empty, null);
        }

        /// <summary>
        /// Decodes PID 01's four bytes: A holds the lamp (bit 7) and the stored code count, B the
        /// continuous monitors (supported in bits 0-2, incomplete in bits 4-6) and the engine kind
        /// (bit 3 set for compression ignition), C the other monitors supported, D those
        /// incomplete.
        /// </summary>
        internal static ReadinessStatus DecodeMonitorStatus(byte[] data)
        {
            List<ReadinessMonitor> monitors = new List<ReadinessMonitor>();
            string[] continuous = { Readiness.MonitorNames.MisfireName, Readiness.MonitorNames.FuelSystemName, Readiness.MonitorNames.ComponentsName };
            for (int bit = 0; bit < 3; bit++)
            {
                monitors.Add(new ReadinessMonitor(continuous[bit], (data[1] & (1 << bit)) != 0, (data[1] & (0x10 << bit)) == 0, true));
            }
            bool compression = (data[1] & 0x08) != 0;
            string[] others = compression
                ? new[] { Readiness.MonitorNames.NmhcCatalystName, Readiness.MonitorNames.NOxScrCatalystName, null, Readiness.MonitorNames.BoostPressureName, null, Readiness.MonitorNames.ExhaustGasSensorName, Readiness.MonitorNames.PmFilterName, Readiness.MonitorNames.EgrName }
                : new[] { Readiness.MonitorNames.CatalystName, Readiness.MonitorNames.HeatedCatalystName, Readiness.MonitorNames.EvapName, Dashboard.MonitorStrings.SecondaryAirSystemText, Readiness.MonitorNames.AcRefrigerantName, Readiness.MonitorNames.OxygenSensorName, Readiness.MonitorNames.OxygenSensorHeaterName, Readiness.MonitorNames.EgrName };
            for (int bit = 0; bit < 8; bit++)
            {
                if (others[bit] != null)
                {
                    monitors.Add(new ReadinessMonitor(others[bit], (data[2] & (1 << bit)) != 0, (data[3] & (1 << bit)) == 0, false));
                }
            }
            return new ReadinessStatus((data[0] & 0x80) != 0, data[0] & 0x7F, monitors);
        }

        /// <summary>
        /// The VIN (mode 09, info type 02); null when the ECU gives none.
        /// </summary>
        private string ReadVin()
        {
            return session.VehicleInformationService.ReadVin();
        }
    

        /// <summary>
        /// The modules chosen for requests, whose codes the monitor report lists one by one.
        /// </summary>
        public ModuleId[] GetSelectedModules()
        {
            List<ModuleId> modules = new List<ModuleId>();
            foreach (EcuIdentifier ecu in session.GetSelectedEcus())
            {
                modules.Add(new EcuModuleId(ecu.Address));
            }
            return modules.ToArray();
        }

        /// <summary>
        /// One module's stored, pending and permanent codes and its lamp (PID 01), under the
        /// name the module was found by; a module that does not answer PID 01 has no status.
        /// </summary>
        public TroubleCodeResults Read(ModuleId module)
        {
            List<TroubleCode> codes = new List<TroubleCode>();
            codes.AddRange(ReadCodes(0x03, CodeStatus.Confirmed, module));
            codes.AddRange(ReadCodes(0x07, CodeStatus.Pending, module));
            codes.AddRange(ReadCodes(0x0A, CodeStatus.Permanent, module));
            string name = module.ToString();
            MonitorStatus monitorStatus = null;
            foreach (KeyValuePair<EcuIdentifier, byte[]> answer in session.RequestAll("0101"))
            {
                if (answer.Key.Address != module.Address)
                {
                    continue;
                }
                name = session.GetEcuName(answer.Key);
                byte[] data = EcuSelectionModel.StripEcho(answer.Value, 0x01, 0x01);
                if (data != null && data.Length >= 4)
                {
                    monitorStatus = new MonitorStatus((data[0] & 0x80) != 0 ? Strings.OnText : Strings.OffText, null, null);
                }
            }
            return new TroubleCodeResults(name, ReadVin(), session.GetProtocolName(), codes.ToArray(), monitorStatus);
        }

        /// <summary>
        /// The vehicle's answer to the check a key of <see cref="TestKey"/> names: the key's PID
        /// read from the selected ECU, the OBD standard (PID 1C) as a
        /// <see cref="n.VerificationResult"/>. A PID the ECU doesn't answer has no value.
        /// </summary>
        public TestResult GetResult(PidCodepoint key)
        {
            string identifier = key.GetIdentifier();
            byte[] data = session.RequestSelected(identifier, 1);
            object value = data;
            if (data != null && identifier == TestKey.Instance().ObdStandard.GetIdentifier())
            {
                value = data.Length > 0 ? new n.VerificationResult((ObdStandard)data[0]) : null;
            }
            return new TestResult(value);
        }

        /// <summary>
        /// True when an ECU answered the OBD-II PID support request on the detected protocol.
        /// </summary>
        public bool IsOnBoardDiagnosticProtocolSupported()
        {
            return session.IsConnected() && session.GetSelectedPids() != null;
        }

        /// <summary>
        /// The mode 01 PIDs the selected ECU supports, without the markers (20, 40, ...) that only
        /// announce the next range; each the PID made before under its key, else one made now.
        /// </summary>
        public PidCodepoint[] GetSupportedPids()
        {
            List<PidCodepoint> pids = new List<PidCodepoint>();
            EcuPidInfo supported = session.GetSelectedPids();
            if (supported == null)
            {
                return pids.ToArray();
            }
            XmlElement node = new XmlDocument().CreateElement("Pid");
            for (int pid = 0x01; pid < 0x100; pid++)
            {
                if (pid % 0x20 == 0 || !supported.IsSupported(pid))
                {
                    continue;
                }
                string key = "01" + pid.ToString("X2", CultureInfo.InvariantCulture);
                node.InnerText = key;
                pids.Add(PidCodepoint.FromXml(node, CultureInfo.InvariantCulture) ?? new PidCodepoint(key, key, string.Empty, true));
            }
            return pids.ToArray();
        }
    }
}
