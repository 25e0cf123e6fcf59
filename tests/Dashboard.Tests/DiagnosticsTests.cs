using System;
using System.Linq;
using System.Net;
using AdapterSimulator;
using Core;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The core's diagnostic reads (modes 01, 03, 05, 07, 08, 09, 0A) against the adapter
    /// simulator's car, and the decoding rules they rest on.
    /// </summary>
    public class DiagnosticsTests : IDisposable
    {
        private readonly Simulator simulator = new Simulator();
        private readonly EcuSelectionModel core = new EcuSelectionModel();

        public DiagnosticsTests()
        {
            simulator.Start();
            core.Connect(new NetworkAdapterSettings(IPAddress.Loopback, simulator.Port), Core.Protocol.Auto, false, GeneralSettingsExtras.GetDefault(), null, true, null);
        }

        public void Dispose()
        {
            core.Disconnect();
            simulator.Dispose();
        }

        [Fact]
        public void TheVehicleReportsItsIdentityStandardAndPids()
        {
            Vehicles.VehicleInformation vehicle = core.VehicleInformationService.ReadAll();
            Assert.Equal("1M8GDM9AXKP042788", vehicle.Vin);
            Assert.Equal(Core.Protocol.Iso15765Can11Bit500, vehicle.Protocol);
            Assert.Equal(new[] { "SIMCAL-ECM-00042" }, vehicle.GetCalibrationId());
            Assert.Equal(new[] { "ECM-EngineControl" }, vehicle.GetEcus());
            // The engine ECU gives no verification numbers.
            Assert.Empty(vehicle.GetVerificationNumber());
            // The calibration view reads the same items, labelled with the ECU's name.
            CalibrationIdentifier id = CalibrationInformation.Read(core).GetCalibrations().GetCalibrationIds().Single();
            Assert.Equal("ECM-EngineControl", id.GetLabel());
            Assert.Equal("SIMCAL-ECM-00042", id.GetValue());

            object standard = core.GetTestResults().GetResult(TestKey.Instance().ObdStandard).GetValue();
            Assert.Equal("OBD II (California ARB)", Assert.IsType<n.VerificationResult>(standard).ToString());

            Assert.True(core.GetObdSystemsSupported().IsOnBoardDiagnosticProtocolSupported());
            PidCodepoint[] pids = core.GetOnBoardDiagnosticsProtocol().GetSupportedPids();
            Assert.Equal(26, pids.Length);
            Assert.DoesNotContain(pids, pid => pid.GetIdentifier() == "0120");
            Assert.DoesNotContain(pids, EcuSelectionModel.IsModeSixPid);
        }

        [Fact]
        public void EachSelectedModuleIsReportedWithItsOwnCodes()
        {
            ModuleId[] modules = core.ModuleService.GetSelectedModules();
            Assert.Equal(new[] { 0x7E8 }, modules.Select(module => module.Address).ToArray());

            TroubleCodeResults engine = core.ModuleService.Read(modules[0]);
            Assert.Equal(new[] { "P0301", "P0420", "P0171", "P0420" }, engine.GetCodes().Select(code => code.GetCode()).ToArray());
            Assert.Equal(WelmeBex.Resources.General.Strings.OnText, engine.GetMonitorStatus().GetMilStatus());

            // The transmission ECU has no codes but answers its lamp.
            TroubleCodeResults transmission = core.ModuleService.Read(new EcuModuleId(0x7E9));
            Assert.Empty(transmission.GetCodes());
            Assert.Null(transmission.GetMonitorStatus());
        }

        [Fact]
        public void OxygenSensorsAndOnBoardTestsFollowTheProtocol()
        {
            // On CAN the sensors come from PID 13 and mode 05 is not asked.
            Reports.OxygenSensors sensors = core.OxygenSensorService.ReadAll();
            Assert.Equal(new[] { true, true, false, false, false, false, false, false }, sensors.Sensors.Select(sensor => sensor.Available()).ToArray());
            Assert.Empty(sensors.SensorGroups);
            Assert.False(sensors.TestID81Available);

            // A mode 05 answer: value, minimum, maximum; voltages at 5 mV, switch times at 4 ms,
            // the manufacturer's tests raw.
            Reports.SensorReading threshold = OxygenSensorService.Decode(0x01, new byte[] { 90, 60, 120 });
            Assert.Equal(0.45, threshold.Value, 3);
            Assert.Equal("V", threshold.Units);
            Assert.True(threshold.Valid);
            Assert.Equal(0.4, OxygenSensorService.Decode(0x05, new byte[] { 100, 0, 200 }).Value, 3);
            Reports.SensorReading maker = OxygenSensorService.Decode(0x81, new byte[] { 7, 8, 9 });
            Assert.Equal(7, maker.Value);
            Assert.False(maker.Valid);

            // The car runs no mode 08 tests: none listed, none started.
            Assert.Empty(core.VehicleModule().GetBitArraysMode08());
            Assert.False(core.VehicleModule().IsTestSupported(TestRecord.EvapSystemLeakTest));
        }

        [Fact]
        public void VehicleInformationIsUnframedPerProtocol()
        {
            // CAN: a count, then the items.
            Assert.Equal(new byte[] { 0x41, 0x42 }, VehicleInformationService.Unframe(new byte[] { 0x01, 0x41, 0x42 }, 0x04, true));
            // The older protocols: numbered messages of four bytes, each after the first with its
            // own mode and type.
            byte[] framed = { 0x01, 0x00, 0x00, 0x00, 0x31, 0x49, 0x02, 0x02, 0x4D, 0x38, 0x47, 0x44 };
            Assert.Equal(new byte[] { 0, 0, 0, 0x31, 0x4D, 0x38, 0x47, 0x44 }, VehicleInformationService.Unframe(framed, 0x02, false));
            Assert.Equal(new[] { "1M8GD" }, VehicleInformationService.Split(new byte[] { 0x31, 0x4D, 0x38, 0x47, 0x44 }, 5, true));
            Assert.Equal(new[] { "0A0B0C0D" }, VehicleInformationService.Split(new byte[] { 0x0A, 0x0B, 0x0C, 0x0D }, 4, false));
        }
    }
}
