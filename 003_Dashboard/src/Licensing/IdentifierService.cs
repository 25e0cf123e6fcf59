using System;

namespace Licensing
{
    /// <summary>
    /// The licence as the views follow it.
    /// </summary>
    public class IdentifierService
    {
        private readonly LicenseState license;

        public IdentifierService(Core.EcuSelectionModel obd)
        {
            license = new LicenseState(obd);
        }

        public LicenseState License
        {
            get { return license; }
        }
    }
}
