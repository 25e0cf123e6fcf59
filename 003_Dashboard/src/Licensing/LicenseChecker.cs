using App;
using Portable.Licensing.Validation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Licensing
{
    /// <summary>
    /// Loads a licence file and checks it: its signature against the program's public key, its
    /// product, the machine it is bound to, a trial's end date and the count of failed online
    /// checks. Every failure found is kept in the result, which is valid only with none.
    /// </summary>
    internal class LicenseChecker
    {
        /// <summary>
        /// An activated licence whose online re-check failed more often than this fails locally
        /// too, until a check succeeds again.
        /// </summary>
        internal const int MaxFailedOnlineChecks = 10;

        // The attributes of the licence read here.
        private const string ProductAttribute = "Product";
        private const string MachineAttribute = "Machine";
        private const string IssuedAttribute = "Issued";
        private const string ActivatedAttribute = "Activated";

        private readonly string path;
        private readonly Product product;
        private readonly ValidationTargets details;
        private readonly int failureCount;

        internal LicenseChecker(string path, Product product, ValidationTargets details, int failureCount)
        {
            this.path = path;
            this.product = product;
            this.details = details;
            this.failureCount = failureCount;
        }

        /// <summary>
        /// Throws when the file can't be read or isn't a licence; a licence that fails a check
        /// is returned with its failures.
        /// </summary>
        internal LicenseResult LoadFromFile()
        {
            Portable.Licensing.License license;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                license = Portable.Licensing.License.Load(stream);
            }

            IDictionary<string, string> attributes = license.AdditionalAttributes;
            LicenseType2 type = LicenseTypeMapper.FromLicenseType(license.Type);
            DateTime expiration = license.Expiration;
            bool isActivated = Attribute(attributes, ActivatedAttribute) == bool.TrueString;
            string issued = Attribute(attributes, IssuedAttribute);
            DateTime issueDate = issued == null ? DateTime.MinValue : DateTime.Parse(issued, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);

            List<IValidationFailure> failures = new List<IValidationFailure>();
            if (!license.VerifySignature((string)PayloadLoader.LicensePublicKeyText()))
                failures.Add(new ValidationFailure("The licence signature is not valid."));
            if (Attribute(attributes, ProductAttribute) != product.ToString())
                failures.Add(new ValidationFailure("The licence is for another product."));
            string machine = Attribute(attributes, MachineAttribute);
            if (machine != null && machine != details.Limits)
                failures.Add(new ValidationFailure("The licence is for another machine."));
            if (type == LicenseType2.Trial && expiration < DateTime.UtcNow)
                failures.Add(new ValidationFailure("The trial licence has expired."));
            if (isActivated && failureCount > MaxFailedOnlineChecks)
                failures.Add(new ValidationFailure("The licence could not be checked online."));

            // Each feature holds one product record, named by its licence key. A licence that
            // failed a check grants no feature: its records are not read.
            List<LicenseRecord2> restrictions = failures.Count > 0 ? new List<LicenseRecord2>() : license.ProductFeatures
                .Select(feature => LicenseRecord2.FromBase64(feature.Key, feature.Value))
                .Where(record => record != null)
                .ToList();

            Portable.Licensing.Customer holder = license.Customer;
            Customer customer = new Customer { Name = holder.Name, Company = holder.Company, Email = holder.Email };
            return new LicenseResult(failures, restrictions, license.Id, customer, type, issueDate, isActivated, expiration);
        }

        private static string Attribute(IDictionary<string, string> attributes, string name)
        {
            string value;
            return attributes.TryGetValue(name, out value) ? value : null;
        }
    }
}
