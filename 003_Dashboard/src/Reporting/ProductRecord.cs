using System;

namespace Reporting
{
    /// <summary>
    /// A licensed product as the exported message log lists it: its key, whether it is installed
    /// and the installed version.
    /// </summary>
    public class ProductRecord
    {
        public string LicenseKey { get; set; }

        public bool IsLicensed { get; set; }

        public bool IsInstalled { get; set; }

        public string Version { get; set; }
    }
}
