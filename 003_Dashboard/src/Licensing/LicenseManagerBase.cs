/*
 * Keeps the application's license state: a license file under a data directory is loaded and
 * checked through LicenseChecker, the result is held as CurrentLicense, and its customer record is
 * mirrored to a separate XML file. Derived classes supply the base directory, validation key,
 * machine details, device id and a persisted failure counter, and are told of every change through
 * OnLicenseChanged. Refresh reloads the file and, for a valid activated license, asks the server
 * for a fresh copy in the background; a successful fetch rewrites the file and reloads it without
 * another online check. Activation and deactivation post an HMAC-signed XML record, and server
 * rejections become exceptions, some of which also delete the local license.
 */
using App;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Licensing
{
    internal abstract class LicenseManagerBase
    {
        #region Private fields

        private static string serverUrl;
        private static readonly string activatePath;
        private static readonly string deactivatePath;
        private static readonly string licenseExtension;
        internal static readonly string ProductId;
        private static readonly string licenseFileName;
        private static readonly string dataFolderName;
        protected static readonly string XmlContentType;
        protected static readonly string ErrorContentType;

        private LicenseResult currentLicense;
        #endregion

        #region Constructor(s)

        /// <summary>
        /// Fills every setting from PayloadLoader once, when the type is first used; only serverUrl
        /// can change afterwards, through ServerUrl.
        /// </summary>
        static LicenseManagerBase()
        {
            serverUrl = (string)PayloadLoader.ServerUrlText();
            activatePath = (string)PayloadLoader.ActivatePathText();
            deactivatePath = (string)PayloadLoader.DeactivatePathText();
            licenseExtension = (string)PayloadLoader.LicenseExtensionText();
            ProductId = (string)PayloadLoader.ProductIdText();
            licenseFileName = (string)PayloadLoader.LicenseFolderText();
            dataFolderName = (string)PayloadLoader.LicenseFolderText();
            XmlContentType = (string)PayloadLoader.XmlContentTypeText();
            ErrorContentType = (string)PayloadLoader.ErrorContentTypeText();
        }

        protected LicenseManagerBase()
        {
        }
        #endregion

        #region Abstract members

        protected abstract void OnLicenseChanged(LicenseResult license);

        /// <summary>
        /// Passed to LicenseChecker on each Refresh; incremented when a background fetch fails and
        /// reset to 0 after an import or a successful fetch, so the derived class must keep it
        /// between runs for it to count across sessions.
        /// </summary>
        protected abstract int FailureCount { get; set; }

        protected abstract string BaseDirectory { get; }

        protected abstract Product ValidationKey { get; }

        protected abstract ValidationTargets CurrentDetails { get; }

        protected abstract string DeviceId { get; }
        #endregion

        #region Properties

        /// <summary>
        /// PostRequestAsync reads this on every call, so a new value takes effect from the next
        /// request on.
        /// </summary>
        internal static string ServerUrl
        {
            get { return serverUrl; }
            set { serverUrl = value; }
        }

        internal bool IsValid
        {
            get
            {
                LicenseResult license = CurrentLicense;
                return license != null && license.IsValid;
            }
        }

        /// <summary>
        /// A missing license counts as a trial, so callers never see "not trial" without a loaded
        /// license.
        /// </summary>
        internal bool IsTrial
        {
            get
            {
                LicenseResult license = CurrentLicense;
                if (license == null)
                    return true;
                return license.LicenseType == LicenseType2.Trial;
            }
        }

        internal LicenseResult CurrentLicense
        {
            get { return currentLicense; }
            // Every assignment, null included, notifies the derived class; only a non-null license
            // overwrites the stored customer file, so after a failed load the last saved customer
            // stays readable through StoredLicense.
            private set
            {
                currentLicense = value;
                OnLicenseChanged(value);
                if (value != null)
                    StoredLicense = value.License;
            }
        }

        private string CustomerFilePath => Path.Combine(DataDirectory, (string)PayloadLoader.CustomerFileNameText());

        internal Customer StoredLicense
        {
            // Prefers the customer from the loaded license and only falls back to the XML file
            // when none is loaded; a missing, unreadable or malformed file yields null because all
            // errors are swallowed.
            get
            {
                LicenseResult license = CurrentLicense;
                if (license != null)
                    return license.License;

                string path = CustomerFilePath;
                if (File.Exists(path))
                {
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Customer));
                        using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                        {
                            return serializer.Deserialize(stream) as Customer;
                        }
                    }
                    catch
                    {
                    }
                }
                return null;
            }
            private set
            {
                // A null value writes nothing, leaving any existing file in place.
                if (value != null)
                {
                    try
                    {
                        XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                        // Mapping the empty prefix to the empty namespace keeps the serializer
                        // from adding the default xsi and xsd namespace declarations to the root
                        // element.
                        namespaces.Add(string.Empty, string.Empty);
                        XmlSerializer serializer = new XmlSerializer(typeof(Customer));
                        // FileMode.Create truncates any existing file, so the file holds only the
                        // latest customer; write errors are ignored.
                        using (FileStream stream = new FileStream(CustomerFilePath, FileMode.Create, FileAccess.Write))
                        {
                            serializer.Serialize(stream, value, namespaces);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        protected string DataDirectory
        {
            // Creates the folder on demand, so every path built from it can be written without a
            // separate setup step.
            get
            {
                string path = Path.Combine(BaseDirectory, dataFolderName);
                DirectoryInfo directory = new DirectoryInfo(path);
                if (!directory.Exists)
                    directory.Create();
                return path;
            }
        }

        /// <summary>
        /// Built by formatting licenseFileName and ProductId with a format string from
        /// PayloadLoader, so its name depends only on those two values.
        /// </summary>
        private string LicenseFilePath => Path.Combine(DataDirectory, string.Format((string)PayloadLoader.ReadText40362Len14(), licenseFileName, ProductId));

        private bool HasLicenseFile => File.Exists(LicenseFilePath);
        #endregion

        #region Events

        internal event EventHandler StateChanged;

        private void OnStateChanged(EventArgs e)
        {
            StateChanged?.Invoke(this, e);
        }
        #endregion

        #region Methods

        internal void Refresh()
        {
            Refresh(true);
        }

        /// <summary>
        /// checkOnline is false whenever this runs as the last step of an import, a deletion or a
        /// successful fetch; otherwise each fetch would call Refresh, which would start another
        /// fetch.
        /// </summary>
        private void Refresh(bool checkOnline)
        {
            if (!HasLicenseFile)
            {
                // Without a file the state is cleared rather than left at a stale license.
                CurrentLicense = null;
                return;
            }

            LicenseChecker checker = new LicenseChecker(LicenseFilePath, ValidationKey, CurrentDetails, FailureCount);
            try
            {
                LicenseResult license = checker.LoadFromFile();
                // The license is published before the online check starts, so callers see the
                // local copy while the request is pending.
                CurrentLicense = license;
                if (checkOnline && license.IsValid && license.IsActivated)
                {
                    // The request runs without being awaited; its result is handled only through
                    // OnFetchCompleted, and on success FetchLicenseAsync itself has already
                    // replaced the file and refreshed.
                    FetchLicenseAsync(license.ProductId, license.License)
                        .ContinueWith(task => OnFetchCompleted(task, license));
                }
            }
            catch
            {
                // Any load or validation exception leaves the manager with no license instead of
                // propagating.
                CurrentLicense = null;
            }
        }

        private void OnFetchCompleted(Task<ServerResponse> task, LicenseResult previousLicense)
        {
            // Only failures are handled here; each one raises FailureCount, and listeners are told
            // only when the previous license has fewer than 7 whole days left (for example 6 days,
            // but not 7).
            if (task.IsFaulted)
            {
                FailureCount = FailureCount + 1;
                if (previousLicense.DaysRemaining < 7)
                    OnStateChanged(EventArgs.Empty);
            }
        }

        internal void ImportLicenseFile(string path)
        {
            LicenseResult license;
            try
            {
                // Checked with a failure count of 0 so earlier failed online checks do not count
                // against a newly imported file.
                license = new LicenseChecker(path, ValidationKey, CurrentDetails, 0).LoadFromFile();
            }
            catch
            {
                throw new Exception((string)PayloadLoader.InvalidLicenseFileText());
            }
            if (!license.IsValid)
                throw new Exception((string)PayloadLoader.LicenseNotValidText());

            // The raw text of the source file is copied, not a reserialized form, so the stored
            // file is the one that passed the checks above.
            SaveLicenseText(File.ReadAllText(path));
            FailureCount = 0;
            Refresh(false);
        }

        private void SaveLicenseText(string text)
        {
            File.WriteAllText(LicenseFilePath, text, Encoding.UTF8);
        }

        internal void DeleteCachedLicense()
        {
            // Refresh(false) then finds no file and sets CurrentLicense to null.
            if (HasLicenseFile)
                File.Delete(LicenseFilePath);
            Refresh(false);
        }

        /// <summary>
        /// Posts an activation request; on HTTP 200 the response's usage record is deserialized,
        /// its Name is written as the new license file text and the license is reloaded, and Count,
        /// Limit and Value are returned. Any other status, or a WebException, becomes a
        /// LicenseException from CreateLicenseException.
        /// </summary>
        internal async Task<ServerResponse> FetchLicenseAsync(string licenseId, Customer customer)
        {
            try
            {
                using (HttpWebResponse response = await PostRequestAsync(licenseId, customer, true))
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream stream = response.GetResponseStream())
                        {
                            UsageRecord usage = (UsageRecord)new XmlSerializer(typeof(UsageRecord)).Deserialize(stream);
                            SaveLicenseText(usage.Name);
                            FailureCount = 0;
                            Refresh(false);
                            return new ServerResponse(usage.Count, usage.Limit, usage.Value);
                        }
                    }
                    throw CreateLicenseException(response);
                }
            }
            catch (WebException ex)
            {
                throw CreateLicenseException(ex.Response as HttpWebResponse, ex);
            }
        }

        private async Task<HttpWebResponse> PostRequestAsync(string licenseId, Customer customer, bool activate)
        {
            string baseUrl = ServerUrl;
            string path = activate ? activatePath : deactivatePath;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseUrl + path);
            request.ContentType = XmlContentType;
            request.Method = (string)PayloadLoader.PostMethodText();
            // 20000 milliseconds, i.e. 20 seconds.
            request.Timeout = 20000;

            using (MemoryStream body = new MemoryStream())
            {
                // The body is built in memory first so the HMAC can be computed over the complete
                // bytes and put in a header before any body is sent.
                WriteRequest(body, licenseId, customer);
                request.Headers.Add(XmlSigner.XmlRootName, XmlSigner.ComputeHmacBase64(body));
                // Rewinds after writing and hashing; without it the copy would start at the end of
                // the stream and send an empty body.
                body.Seek(0L, SeekOrigin.Begin);
                using (Stream requestStream = await request.GetRequestStreamAsync())
                {
                    await body.CopyToAsync(requestStream);
                }
            }
            return (HttpWebResponse)await request.GetResponseAsync();
        }

        /// <summary>
        /// Writes the same signed record used for server requests to a file named after the
        /// customer, overwriting any file of that name, and returns its full path; the directory
        /// must already exist.
        /// </summary>
        internal string SaveLicenseToDirectory(string directory, string licenseId, Customer customer)
        {
            if (!Directory.Exists(directory))
                throw new Exception((string)PayloadLoader.DirectoryMissingText());

            // Invalid characters are stripped before the suffix and extension are added, so, for
            // example, a name "A/B Corp" becomes "AB Corp" plus the suffix.
            string name = RemoveInvalidFileChars(customer.Name).Trim();
            name = (name + (string)PayloadLoader.LicenseFileSuffixText()).Trim();
            string path = Path.Combine(directory, string.Format((string)PayloadLoader.ReadText40362Len14(), name, licenseExtension));
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                WriteRequest(stream, licenseId, customer);
            }
            return path;
        }

        private static string RemoveInvalidFileChars(string value)
        {
            // Null and empty values are returned unchanged.
            if (!string.IsNullOrEmpty(value))
            {
                char[] invalidChars = Path.GetInvalidFileNameChars();
                value = new string(value.Where(ch => !invalidChars.Contains(ch)).ToArray());
            }
            return value;
        }

        private void WriteRequest(Stream stream, string licenseId, Customer customer)
        {
            // Read once so the Product, ProductId and Limits fields all come from the same details
            // instance.
            ValidationTargets details = CurrentDetails;
            LicenseRecord record = new LicenseRecord
            {
                LicenseId = licenseId,
                Tier = ValidationKey,
                Description = DeviceId,
                Customer = customer,
                Product = details.Product,
                ProductId = details.ProductId,
                Limits = details.Limits,
                Signature = Environment.OSVersion.VersionString
            };
            XmlSigner.SerializeToStream(stream, record);
        }

        private LicenseException CreateLicenseException(HttpWebResponse response, Exception error = null)
        {
            // Only a 400 response whose content type includes the XML type is treated as a license
            // rejection with a readable body; everything else falls through to the generic server
            // error.
            if (response != null && response.StatusCode == HttpStatusCode.BadRequest &&
                response.ContentType != null && response.ContentType.Contains(XmlContentType))
            {
                try
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        LicenseEnvelope envelope = (LicenseEnvelope)new XmlSerializer(typeof(LicenseEnvelope)).Deserialize(stream);
                        // A rejected license is removed locally, which also refreshes
                        // CurrentLicense to null before the exception reaches the caller.
                        DeleteCachedLicense();
                        return new LicenseException(envelope.Payload, envelope.License);
                    }
                }
                catch
                {
                }
            }
            return new LicenseException((string)PayloadLoader.ServerErrorText(), error, ActivationError.Unknown);
        }

        /// <summary>
        /// Expects the AggregateException from a faulted task, such as one from FetchLicenseAsync;
        /// a LicenseException supplies its own reason and prefers its inner exception's message,
        /// while any other error reports ActivationError.Unknown.
        /// </summary>
        internal string GetErrorMessage(AggregateException error, out ActivationError reason)
        {
            Exception inner = error.InnerException;
            string message;
            LicenseException licenseError = inner as LicenseException;
            if (licenseError != null)
            {
                message = (licenseError.InnerException ?? licenseError).Message;
                reason = licenseError.License;
            }
            else
            {
                message = inner.Message;
                reason = ActivationError.Unknown;
            }
            return message;
        }

        /// <summary>
        /// Does nothing without a loaded license; on HTTP 200 the local license file is deleted and
        /// the state refreshed, otherwise the server's answer becomes an exception.
        /// </summary>
        internal async Task DeactivateAsync()
        {
            LicenseResult license = CurrentLicense;
            if (license == null)
                return;

            try
            {
                using (HttpWebResponse response = await PostRequestAsync(license.ProductId, license.License, false))
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                        DeleteCachedLicense();
                    else
                        throw CreateServerException(response);
                }
            }
            catch (WebException ex)
            {
                throw CreateServerException(ex.Response as HttpWebResponse, ex);
            }
        }

        private static Exception CreateServerException(HttpWebResponse response, Exception error = null)
        {
            // The response body becomes the message only when a response exists, its status is not
            // 403 and its content type includes ErrorContentType; a 403 always gets the generic
            // message.
            if (response != null && response.StatusCode != HttpStatusCode.Forbidden &&
                response.ContentType != null && response.ContentType.Contains(ErrorContentType))
            {
                return new Exception(ReadResponseText(response));
            }
            return new Exception((string)PayloadLoader.ServerErrorText(), error);
        }

        protected static string ReadResponseText(WebResponse response)
        {
            // Copies the whole body into memory and decodes it as UTF-8, regardless of any charset
            // the response declares.
            using (MemoryStream buffer = new MemoryStream())
            {
                using (Stream stream = response.GetResponseStream())
                {
                    stream.CopyTo(buffer);
                }
                return Encoding.UTF8.GetString(buffer.ToArray());
            }
        }
        #endregion
    }
}
