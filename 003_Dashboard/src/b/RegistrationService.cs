using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using App;
using Core;

namespace b
{
    /// <summary>
    /// Registration state of this installation.
    /// </summary>
    public class RegistrationService
    {
        /// <summary>
        /// Checks the adapter of a connection against the registration saved for it in the
        /// storage directory: registered once saved, and when matchNetworkName is set only for the
        /// network name it was saved with. The failure count is that of the checks recorded as
        /// failed so far.
        /// </summary>
        public static RegistrationResult Check(string storagePath, ScanSession session, bool matchNetworkName)
        {
            string[] record = ReadRecord(storagePath, session);
            if (record == null)
            {
                return new RegistrationResult(false, 0);
            }
            bool registered = bool.Parse(record[2]) && (!matchNetworkName || record[1] == (session.GetNetworkName() ?? string.Empty));
            return new RegistrationResult(registered, int.Parse(record[3]));
        }

        /// <summary>
        /// Saves the adapter as registered, with the network name it reports; its failure count
        /// starts again from zero.
        /// </summary>
        public static void Save(string storagePath, ScanSession session)
        {
            WriteRecord(storagePath, session, true, 0);
        }

        /// <summary>
        /// Records one more failed check for the adapter.
        /// </summary>
        public static void RecordFailure(string storagePath, ScanSession session)
        {
            string[] record = ReadRecord(storagePath, session);
            int failures = record == null ? 0 : int.Parse(record[3]);
            WriteRecord(storagePath, session, false, failures + 1);
        }

        // One file per adapter, named by the hash of its serial number: serial number, network
        // name, registered, failure count, a line each.
        private static string GetRecordPath(string storagePath, ScanSession session)
        {
            return Path.Combine(storagePath, Fnv1aHasher.ComputeFnv1aHash(session.GetSerialNumber()).ToString("x8"));
        }

        private static string[] ReadRecord(string storagePath, ScanSession session)
        {
            string path = GetRecordPath(storagePath, session);
            if (!File.Exists(path))
            {
                return null;
            }
            string[] record = File.ReadAllLines(path);
            // Another adapter whose serial number hashes alike has no record of its own yet.
            if (record.Length < 4 || record[0] != (session.GetSerialNumber() ?? string.Empty))
            {
                return null;
            }
            return record;
        }

        private static void WriteRecord(string storagePath, ScanSession session, bool registered, int failures)
        {
            File.WriteAllLines(GetRecordPath(storagePath, session), new string[]
            {
                session.GetSerialNumber() ?? string.Empty,
                session.GetNetworkName() ?? string.Empty,
                registered.ToString(),
                failures.ToString()
            });
        }

        /// <summary>
        /// Asks the registration web service for the registrations on record for the email
        /// address and adapter serial number. A refused or failed request throws, with the
        /// service's own text where it sent one.
        /// </summary>
        public static IList<RegistrationItem> GetRegistrationRecords(string emailAddress, string obdLinkSerialNumber)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Api.ApiClient.IsValid + PayloadLoader.RegistrationRecordsPathText());
            request.ContentType = (string)PayloadLoader.XmlContentTypeText();
            request.Method = PayloadLoader.fen();
            request.Timeout = 20000;

            global::Registration.RegistrationRecord record = new global::Registration.RegistrationRecord()
            {
                SerialNumber = obdLinkSerialNumber,
                DeviceName = emailAddress,
                Product = Api.ApiClient.ProductKey
            };
            using (MemoryStream body = new MemoryStream())
            {
                Licensing.XmlSigner.SerializeToStream(body, record);
                request.Headers.Add(Licensing.XmlSigner.XmlRootName, Licensing.XmlSigner.ComputeHmacBase64(body));
                body.Seek(0, SeekOrigin.Begin);
                using (Stream stream = request.GetRequestStream())
                {
                    body.CopyTo(stream);
                }
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    return (RegistrationItem[])new XmlSerializer(typeof(RegistrationItem[])).Deserialize(stream);
                }
            }
            catch (WebException error)
            {
                HttpWebResponse response = error.Response as HttpWebResponse;
                if (response == null)
                {
                    throw;
                }
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    throw new Exception(reader.ReadToEnd(), error);
                }
            }
        }

        /// <summary>
        /// Whether an adapter seen by this installation still waits for its registration: the
        /// storage directory holds a record of it that is not registered.
        /// </summary>
        public static bool IsRegistrationPendingDisplayInfo(string emailAddress, string obdLinkSerialNumber)
        {
            string storagePath = global::ScanTool.Connection.ConnectionManager.Instance.StorageDirectory;
            return Directory.GetFiles(storagePath)
                .Where(path => Path.GetFileName(path).Length == 8)
                .Select(path => File.ReadAllLines(path))
                .Any(record => record.Length >= 4 && !bool.Parse(record[2]));
        }

        /// <summary>
        /// Registers this installation's licence: when the licence held now is valid, its
        /// activation code is kept in the storage directory and its account (licence key and
        /// email address) is cached in the cache directory. Without a valid licence nothing is
        /// kept.
        /// </summary>
        public static void Register(string storagePath, string cachePath)
        {
            Licensing.LicenseManagerBase licenses = Api.ApiClient.IsTrial;
            Licensing.LicenseResult license = licenses.CurrentLicense;
            if (!licenses.IsValid || license == null || string.IsNullOrEmpty(license.ProductId))
            {
                return;
            }
            File.WriteAllText(Path.Combine(storagePath, (string)PayloadLoader.ActivationCodeFileName()), license.ProductId);

            List<CachedLicense> accounts = CachedLicenses(cachePath).Where(account => account.UserName != license.ProductId).ToList();
            accounts.Add(new CachedLicense
            {
                UserName = license.ProductId,
                Password = license.License == null ? null : license.License.Email,
                AsOf = DateTime.Now
            });
            using (FileStream stream = new FileStream(Path.Combine(cachePath, (string)PayloadLoader.LicenseCacheFileName()), FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(List<CachedLicense>)).Serialize(stream, accounts);
            }
        }

        /// <summary>
        /// Whether the storage directory keeps an activation code of the long form.
        /// </summary>
        public static bool HasActivationCode(string storagePath)
        {
            string path = Path.Combine(storagePath, (string)PayloadLoader.ActivationCodeFileName());
            return File.Exists(path) && App.Activation.ProductKeyFormat.IsValidLongKey(File.ReadAllText(path).Trim());
        }

        /// <summary>
        /// The accounts cached in the directory; none when nothing was cached yet.
        /// </summary>
        public static IList<CachedLicense> CachedLicenses(string cachePath)
        {
            string path = Path.Combine(cachePath, (string)PayloadLoader.LicenseCacheFileName());
            if (!File.Exists(path))
            {
                return new List<CachedLicense>();
            }
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (List<CachedLicense>)new XmlSerializer(typeof(List<CachedLicense>)).Deserialize(stream);
            }
        }
    }
}
