/*
 * Holds the outcome of loading one license file: the validation failures found, the license's
 * identifiers, customer, type and dates, and a day count derived from the expiration time.
 */
using Portable.Licensing.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Licensing
{
    internal class LicenseResult
    {
        internal LicenseResult(IEnumerable<IValidationFailure> failures, IList<LicenseRecord2> restrictions, string productId,
            Customer license, LicenseType2 licenseType, DateTime issueDate, bool isActivated, DateTime expiration)
        {
            // ToList copies the failures into a new list, so later changes to the source sequence
            // do not change IsValid.
            ValidationFailures = failures.ToList();
            Restrictions = restrictions;
            ProductId = productId;
            License = license;
            LicenseType = licenseType;
            IssueDate = issueDate;
            IsActivated = isActivated;
            Expiration = expiration;
        }

        /// <summary>
        /// Valid exactly when validation produced no failures.
        /// </summary>
        internal bool IsValid => ValidationFailures.Count == 0;

        internal bool IsActivated { get; private set; }

        internal string ProductId { get; private set; }

        internal Customer License { get; private set; }

        internal IList<IValidationFailure> ValidationFailures { get; private set; }

        internal IList<LicenseRecord2> Restrictions { get; private set; }

        internal LicenseType2 LicenseType { get; private set; }

        internal DateTime IssueDate { get; private set; }

        internal DateTime Expiration { get; private set; }

        internal int DaysRemaining
        {
            get
            {
                // TimeSpan.Days truncates, so an expiration 2.9 days ahead gives 2, and comparing
                // with UtcNow assumes Expiration is in UTC.
                int days = (Expiration - DateTime.UtcNow).Days;
                // Past expirations are clamped to 0 rather than returned as negative numbers.
                if (days < 0)
                    return 0;
                return days;
            }
        }
    }
}
