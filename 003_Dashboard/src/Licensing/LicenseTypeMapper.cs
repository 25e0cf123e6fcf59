/*
 * Converts between LicenseType2 and Portable.Licensing.LicenseType in both directions, supporting
 * only the Trial and Standard values.
 */
using System;

namespace Licensing {
    #region Lookup tables used to translate enumerations
    public static class LicenseTypeMapper {
        public static Portable.Licensing.LicenseType ToLicenseType(LicenseType2 lt) {
            if (lt == LicenseType2.Trial)
                return Portable.Licensing.LicenseType.Trial;
            else if (lt == LicenseType2.Standard)
                return Portable.Licensing.LicenseType.Standard;
            // Any other value, including one later added to LicenseType2, ends here with
            // ArgumentOutOfRangeException; its parameter name comes from App.PayloadLoader.
            throw new ArgumentOutOfRangeException((string)App.PayloadLoader.ReadText61198Len22());
        }
        public static LicenseType2 FromLicenseType(Portable.Licensing.LicenseType lt) {
            if (lt == Portable.Licensing.LicenseType.Trial)
                return LicenseType2.Trial;
            else if (lt == Portable.Licensing.LicenseType.Standard)
                return LicenseType2.Standard;
            // The reverse mapping follows the same rule: only Trial and Standard map back.
            throw new ArgumentOutOfRangeException((string)App.PayloadLoader.ReadText61198Len22());
        }
    }
    #endregion
}
