using System;
using System.Collections.Generic;

namespace Vehicles
{
    /// <summary>
    /// Vehicle information: a vehicle profile with what the vehicle itself reports (SAE J1979
    /// mode 09): the names of its ECUs, their calibration and software identifiers and the
    /// calibration verification numbers.
    /// </summary>
    public class VehicleInformation : Core.VehicleProfile
    {
        private List<string> ecus = new List<string>();
        private List<string> calibrationId = new List<string>();
        private List<string> softwareId = new List<string>();
        private List<string> verificationNumber = new List<string>();

        public List<string> GetEcus()
        {
            return ecus;
        }

        public void SetEcus(List<string> value)
        {
            ecus = value ?? new List<string>();
        }

        public List<string> GetCalibrationId()
        {
            return calibrationId;
        }

        public void SetCalibrationId(List<string> value)
        {
            calibrationId = value ?? new List<string>();
        }

        public List<string> GetSoftwareId()
        {
            return softwareId;
        }

        public void SetSoftwareId(List<string> value)
        {
            softwareId = value ?? new List<string>();
        }

        public List<string> GetVerificationNumber()
        {
            return verificationNumber;
        }

        public void SetVerificationNumber(List<string> value)
        {
            verificationNumber = value ?? new List<string>();
        }
    }
}
