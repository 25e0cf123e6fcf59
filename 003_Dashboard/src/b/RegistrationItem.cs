using System;

namespace b
{
    /// <summary>
    /// One record of a registration result: an adapter's serial number, its kit's job number and
    /// whether the registration details on record are correct.
    /// </summary>
    public class RegistrationItem
    {
        public string OBDLinkSerialNumber { get; set; }

        public string OBDKitJobNumber { get; set; }

        public bool RegistrationIsValid { get; set; }
    }
}
