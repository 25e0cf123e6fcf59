using System;
using System.Collections.Generic;
using System.Globalization;

namespace Core
{
    /// <summary>
    /// The core's diagnostic reads: trouble codes and their clearing, freeze frames, monitor
    /// status and the on-board monitoring tests, each through a service that sends its OBD-II
    /// requests over this connection.
    /// </summary>
    public partial class EcuSelectionModel
    {
        private DiagnosticService diagnostics;
        private FreezeFrameService freezeFrames;
        private OnBoardMonitoringService onBoardMonitoring;

        /// <summary>
        /// Trouble codes (modes 03, 07, 0A), their clearing (mode 04) and the monitor status.
        /// </summary>
        public DiagnosticService DiagnosticService
        {
            get
            {
                if (diagnostics == null)
                {
                    diagnostics = new DiagnosticService(this);
                }
                return diagnostics;
            }
        }

        /// <summary>
        /// Freeze frames (mode 02).
        /// </summary>
        public FreezeFrameService FreezeFrameService
        {
            get
            {
                if (freezeFrames == null)
                {
                    freezeFrames = new FreezeFrameService(this);
                }
                return freezeFrames;
            }
        }

        /// <summary>
        /// The on-board monitoring test results (mode 06).
        /// </summary>
        public OnBoardMonitoringService OnBoardMonitoringService
        {
            get
            {
                if (onBoardMonitoring == null)
                {
                    onBoardMonitoring = new OnBoardMonitoringService(this);
                }
                return onBoardMonitoring;
            }
        }

        /// <summary>
        /// The diagnostic service under the names the views call it by.
        /// </summary>
        public DiagnosticService GetTroubleCodeReader()
        {
            return DiagnosticService;
        }

        public DiagnosticService GetDiagnostics()
        {
            return DiagnosticService;
        }

        public DiagnosticService GetVehicleStatus()
        {
            return DiagnosticService;
        }

        public DiagnosticService Reader
        {
            get { return DiagnosticService; }
        }

        public OnBoardMonitoringService GetOnBoardMonitor()
        {
            return OnBoardMonitoringService;
        }

        /// <summary>
        /// A connection made for a vehicle's own network reaches its modules beyond the emission
        /// ECUs; the warning before functions that may affect the vehicle can't be switched off then.
        /// </summary>
        public bool RequiresWarning()
        {
            return enhancedVehicle != null;
        }

        /// <summary>
        /// Requests reach the vehicle's ECUs only once one answered.
        /// </summary>
        public bool MayAffectVehicle()
        {
            return IsConnected();
        }

        /// <summary>
        /// True when the vehicle talks CAN (ISO 15765), whose OBD answers carry counts and
        /// records that the older protocols lay out otherwise.
        /// </summary>
        internal bool IsCan()
        {
            return activeProtocol >= Protocol.Iso15765Can11Bit500 && activeProtocol <= Protocol.Iso15765Can29Bit250;
        }

        /// <summary>
        /// Sends one OBD-II request given in hex (mode, then any PID and frame bytes) to every ECU
        /// and returns each answering ECU's data, the positive answer's mode byte first.
        /// </summary>
        internal Dictionary<EcuIdentifier, byte[]> RequestAll(string request)
        {
            lock (sync)
            {
                RequireLink();
                return ParseResponses(Send(request, LinkTimeout));
            }
        }

        /// <summary>
        /// The selected ECU's positive answer to a request, without its mode byte and the
        /// request's echoed bytes; null when it did not answer so.
        /// </summary>
        internal byte[] RequestSelected(int mode, params int[] parameters)
        {
            string request = mode.ToString("X2", CultureInfo.InvariantCulture);
            foreach (int parameter in parameters)
            {
                request += parameter.ToString("X2", CultureInfo.InvariantCulture);
            }
            return RequestSelected(request, parameters.Length);
        }

        /// <summary>
        /// The selected ECU's positive answer to a request given in hex, without its mode byte and
        /// the first bytes after it that echo the request's own; null when it did not answer so.
        /// </summary>
        internal byte[] RequestSelected(string request, int echoed)
        {
            Dictionary<EcuIdentifier, byte[]> answers = RequestAll(request);
            EcuIdentifier selected = ecus != null ? ecus.SelectedEcu : null;
            byte[] data;
            if (selected == null || !answers.TryGetValue(selected, out data) || data.Length < 1 + echoed
                || data[0] != int.Parse(request.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture) + 0x40)
            {
                return null;
            }
            for (int i = 0; i < echoed; i++)
            {
                if (data[1 + i] != int.Parse(request.Substring(2 + 2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                {
                    return null;
                }
            }
            byte[] rest = new byte[data.Length - 1 - echoed];
            Array.Copy(data, 1 + echoed, rest, 0, rest.Length);
            return rest;
        }

        private OxygenSensorService oxygenSensors;
        private VehicleInformationService vehicleInformation;
        private OnBoardControlService onBoardControl;

        /// <summary>
        /// The oxygen sensors and their test results (mode 05).
        /// </summary>
        public OxygenSensorService OxygenSensorService
        {
            get
            {
                if (oxygenSensors == null)
                {
                    oxygenSensors = new OxygenSensorService(this);
                }
                return oxygenSensors;
            }
        }

        /// <summary>
        /// What the vehicle reports of itself (mode 09): VIN, calibrations and ECU names.
        /// </summary>
        public VehicleInformationService VehicleInformationService
        {
            get
            {
                if (vehicleInformation == null)
                {
                    vehicleInformation = new VehicleInformationService(this);
                }
                return vehicleInformation;
            }
        }

        /// <summary>
        /// The trouble codes of each selected module, as the monitor report reads them.
        /// </summary>
        public DiagnosticService ModuleService
        {
            get { return DiagnosticService; }
        }

        /// <summary>
        /// The on-board tests the vehicle runs on request (mode 08).
        /// </summary>
        public OnBoardControlService VehicleModule()
        {
            if (onBoardControl == null)
            {
                onBoardControl = new OnBoardControlService(this);
            }
            return onBoardControl;
        }

        /// <summary>
        /// The results the vehicle gives of its checks, by the keys of <see cref="TestKey"/>.
        /// </summary>
        public DiagnosticService GetTestResults()
        {
            return DiagnosticService;
        }

        /// <summary>
        /// Whether the vehicle speaks OBD-II, and the PIDs it supports there.
        /// </summary>
        public DiagnosticService GetObdSystemsSupported()
        {
            return DiagnosticService;
        }

        public DiagnosticService GetOnBoardDiagnosticsProtocol()
        {
            return DiagnosticService;
        }

        /// <summary>
        /// True for a PID of mode 06 (an on-board monitoring test), whose key starts with "06";
        /// such a PID is a test result, no live value.
        /// </summary>
        public static bool IsModeSixPid(PidCodepoint pid)
        {
            return pid != null && pid.GetIdentifier().StartsWith("06", StringComparison.Ordinal);
        }

        /// <summary>
        /// The PIDs the selected ECU announced while connecting; null before one answered.
        /// </summary>
        internal EcuPidInfo GetSelectedPids()
        {
            return SelectedPids();
        }

        /// <summary>
        /// The ECUs chosen for requests.
        /// </summary>
        internal IList<EcuIdentifier> GetSelectedEcus()
        {
            return ecus != null ? ecus.GetSelectedEcus() : new EcuIdentifier[0];
        }

        /// <summary>
        /// The name an ECU was found under; its address when it has none.
        /// </summary>
        internal string GetEcuName(EcuIdentifier ecu)
        {
            string name;
            return ecus != null && ecus.GetEcuNames().TryGetValue(ecu, out name) ? name : ecu.ToString();
        }

        /// <summary>
        /// The name of the ECU requests go to; empty before one is chosen.
        /// </summary>
        internal string GetSelectedEcuName()
        {
            EcuIdentifier selected = ecus != null ? ecus.SelectedEcu : null;
            return selected != null ? GetEcuName(selected) : string.Empty;
        }
    }
}
