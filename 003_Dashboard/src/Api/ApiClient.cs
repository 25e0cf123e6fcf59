/*
 * Talks to the licence web services for one product and keeps the client-side licence state. A
 * static constructor loads the two service addresses, the request path and the counter file name,
 * lets App.config override the addresses, and then builds the single instance that IsTrial
 * returns. PostAsync and PostFallbackAsync each send an HMAC-signed XML body to a base address
 * plus the same path and deserialize a FeatureRecord, turning failures into ActivationException
 * through CreateException. OnLicenseChanged keeps the valid restrictions in an ItemSnapshot, and
 * the CurrentLicense setter raises StateChanged only when that snapshot differs; CheckItem and
 * HasItem answer from it.
 */
using System;
using System.Configuration;
using System.Xml.Serialization;
using System.Web;
using System.Net;
using System.Linq;
using System.Threading.Tasks;
using System.Text;
using System.IO;
using System.Reflection;

using Api;

using Portable.Licensing;
using PidSelection;

using App;

namespace Api
{
    /// <summary>
    /// License restful API class
    /// </summary>
    internal sealed partial class ApiClient : Licensing.LicenseManagerBase, __na28b7067b65d4c2e73b8f18c.__n68aa2e2ee5dff96e3355e6c7
    {
        #region ApiClient Private Properites
        /// <summary>
        /// Returns url to license services
        /// </summary>
        internal static string ServerUrl
        {
            get
            {
                return ctl;
            }

            set
            {
                ctl = value;
            }
        }

        /// <summary>
        /// Returns url to web services
        /// </summary>
        internal static string IsValid
        {
            get
            {
                return ctm;
            }

            set
            {
                ctm = value;
            }
        }
        #endregion

        #region ApiClient Constructors
        static ApiClient()
        {
            // Built-in values are loaded first. The AppSettings lines below replace only the two
            // addresses and the base-class server URL, so the request path ctn and the counter
            // file name cto keep these loaded values.
            ctl = PayloadLoader.flz();
            ctm = PayloadLoader.fma();
            ctn = PayloadLoader.fmb();
            cto = PayloadLoader.dvr();
            // The program's settings (App.config) may point the services at another server.
            ctl = ConfigurationManager.AppSettings["ApiServerUrl"] ?? ctl;
            ctm = ConfigurationManager.AppSettings["WebServiceUrl"] ?? ctm;
            Licensing.LicenseManagerBase.ServerUrl = ConfigurationManager.AppSettings["LicenseServerUrl"] ?? Licensing.LicenseManagerBase.ServerUrl;
            // The instance is created last, so the four static fields are already set when its
            // constructor and members run.
            ctp = new ApiClient();
        }
        #endregion

        #region ApiClient Private Methods
        private ApiClient()
        {
            // The data directory is created up front, so later writes into it, such as the
            // FailureCount file, do not fail on a missing folder.
            DirectoryInfo k = new DirectoryInfo(DataDirectory);
            HostEvents.DirectoryHelper.EnsureDirectoryExists(k.FullName);
        }
        #endregion

        #region ApiClient Public Properties
        /// <summary>
        /// Returns licensing services singleton
        /// </summary>
        internal static ApiClient IsTrial
        {
            get
            {
                return ctp;
            }
        }
        #endregion

        #region ApiClient Protected Properties
        internal ItemSnapshot CurrentLicense
        {
            get
            {
                return ctq;
            }

            private set
            {
                // A change is reported when the reference differs and either side is null, or when
                // both are set but IsSameAs finds a difference. Assigning a new snapshot that
                // holds the same keys with the same validity raises nothing.
                bool k = false;
                if (value != ctq)
                {
                    k = true;
                    if (value != null && ctq != null)
                        k = !value.IsSameAs(ctq);
                }
                ctq = value;
                if (k)
                    OnStateChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the counter value stored in the data directory
        /// </summary>
        protected override int FailureCount
        {
            get
            {
                // ctr caches the count, so the file is read only on first use. A missing file
                // counts as 0.
                if (!ctr.HasValue)
                {
                    string k = System.IO.Path.Combine(DataDirectory, cto);
                    if (!File.Exists(k))
                    {
                        ctr = 0;
                    }
                    else
                    {
                        using (BinaryReader l = new BinaryReader(new FileStream(k, FileMode.Open, FileAccess.Read)))
                        {
                            ctr = l.ReadInt32();
                        }
                    }
                }
                return ctr.Value;
            }
            set
            {
                // The cache is updated before the file is written, so readers see the new value
                // even if the write throws.
                ctr = value;

                string k = System.IO.Path.Combine(DataDirectory, cto);
                // Every value written here is four bytes, the same length that ReadInt32 reads
                // back from the start of the file.
                using (BinaryWriter l = new BinaryWriter(new FileStream(k, FileMode.OpenOrCreate, FileAccess.Write)))
                {
                    l.Write(value);
                }
                new FileInfo(k).Attributes |= FileAttributes.Hidden;
            }
        }
        #endregion

        #region ApiClient Protected Methods
        /// <summary>
        /// Returns the application data directory
        /// </summary>
        protected override string BaseDirectory
        {
            get
            {
                return Dashboard.MainForm.DataDirectory;
            }
        }

        /// <summary>
        /// Returns the product id
        /// </summary>
        protected override Licensing.Product ValidationKey
        {
            get
            {
                return Licensing.Product.OBDwiz;
            }
        }

        /// <summary>
        /// The product id, for the records other parts send the web services.
        /// </summary>
        internal static Licensing.Product ProductKey
        {
            // Goes through the singleton because ValidationKey is an instance override.
            get { return IsTrial.ValidationKey; }
        }

        protected override Licensing.ValidationTargets CurrentDetails
        {
            get
            {
                return new Licensing.a();
            }
        }

        /// <summary>
        /// The current application assembly name
        /// </summary>
        protected override string DeviceId
        {
            get
            {
                // ToString on an AssemblyName gives its full display name: name, version, culture
                // and public key token.
                AssemblyName k = HostEvents.AssemblyInfoReader.__n3a0e77b966c3c646b85e750e(Assembly.GetExecutingAssembly());
                return k.ToString();
            }
        }
        #endregion

        #region ApiClient Public Methods
        /// <summary>
        /// Async updates license for given key and user email.
        /// </summary>
        /// <param name="k">License key</param>
        /// <param name="l">email address</param>
        /// <param name="m">license subscription level</param>
        /// <returns>license web service results</returns>
        internal async Task<Licensing.FeatureRecord> PostAsync(string k, string l, Licensing.Customer m)
        {
            // The request goes to ServerUrl plus the path ctn. PostFallbackAsync uses the same
            // path on the web services address.
            HttpWebRequest n = (HttpWebRequest)HttpWebRequest.Create(ServerUrl + ctn);
            n.ContentType = XmlContentType;
            n.Method = PayloadLoader.fen();
            // 20000 milliseconds is 20 seconds.
            n.Timeout = 20000;

            Activation.ActivationRequest o = new Activation.ActivationRequest()
            {
                SerialNumber = k,
                DeviceName = l,
                Customer = m,
                Product = ValidationKey,
                Platform = CurrentDetails.cZb
            };

            using (MemoryStream p = new MemoryStream())
            {
                // The HMAC header is computed from the serialized bytes in p. The Seek then puts
                // the position back at the start, so CopyToAsync sends the whole body that was
                // signed.
                Licensing.XmlSigner.SerializeToStream(p, o);
                n.Headers.Add(Licensing.XmlSigner.XmlRootName, Licensing.XmlSigner.ComputeHmacBase64(p));
                p.Seek(0, SeekOrigin.Begin);

                using (Stream q = await n.GetRequestStreamAsync())
                {
                    await p.CopyToAsync(q);
                }
            }
            try
            {
                // GetResponseAsync throws WebException for error statuses such as 400 or 500, so
                // those reach the catch below. The else branch covers other non-200 results that
                // arrive without an exception, such as 201 or 204.
                using (HttpWebResponse r = (HttpWebResponse)await n.GetResponseAsync())
                {
                    if (r.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream s = r.GetResponseStream())
                        {
                            XmlSerializer t = new XmlSerializer(typeof(Licensing.FeatureRecord));
                            return (Licensing.FeatureRecord)t.Deserialize(s);
                        }
                    }
                    else
                    {
                        throw CreateException(r);
                    }
                }
            }
            catch (WebException u)
            {
                // u.Response is null when no HTTP response arrived, for example on a refused
                // connection. CreateException then gives the general message, with u as the inner
                // exception.
                throw CreateException(u.Response as HttpWebResponse, u);
            }
        }

        /// <summary>
        /// Async verifies license for given key and user email.
        /// </summary>
        /// <param name="k">License key</param>
        /// <param name="l">email address</param>
        /// <returns>license web service results</returns>
        internal async Task<Licensing.FeatureRecord> PostFallbackAsync(string k, string l, Licensing.Customer m)
        {
            // This is the same exchange as PostAsync, but it is sent to the web services address
            // with a RegistrationRecord that carries no Platform.
            HttpWebRequest n = (HttpWebRequest)HttpWebRequest.Create(IsValid + ctn);
            n.ContentType = XmlContentType;
            n.Method = PayloadLoader.fen();
            n.Timeout = 20000;

            Registration.RegistrationRecord o = new Registration.RegistrationRecord()
            {
                SerialNumber = k,
                DeviceName = l,
                Customer = m,
                Product = ValidationKey
            };

            using (MemoryStream p = new MemoryStream())
            {
                Licensing.XmlSigner.SerializeToStream(p, o);
                n.Headers.Add(Licensing.XmlSigner.XmlRootName, Licensing.XmlSigner.ComputeHmacBase64(p));
                p.Seek(0, SeekOrigin.Begin);

                using (Stream q = await n.GetRequestStreamAsync())
                {
                    await p.CopyToAsync(q);
                }
            }
            try
            {
                using (HttpWebResponse r = (HttpWebResponse)await n.GetResponseAsync())
                {
                    if (r.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream s = r.GetResponseStream())
                        {
                            XmlSerializer t = new XmlSerializer(typeof(Licensing.FeatureRecord));
                            return (Licensing.FeatureRecord)t.Deserialize(s);
                        }
                    }
                    else
                    {
                        throw CreateException(r);
                    }
                }
            }
            catch (WebException u)
            {
                throw CreateException(u.Response as HttpWebResponse, u);
            }
        }
        #endregion

        #region ApiClient Private and Internal Static Methods
        private static ActivationException CreateException(HttpWebResponse k, Exception l = null)
        {
            // Only a 400 response whose content type contains ErrorContentType has its body used
            // as the message. A 500, a 400 of another type or a null response gets the
            // PayloadLoader.fca() message wrapping l instead.
            if (k != null && k.StatusCode == HttpStatusCode.BadRequest &&
                k.ContentType != null && k.ContentType.Contains(ErrorContentType))
            {
                return new ActivationException(ReadResponseText(k));
            }
            return new ActivationException(PayloadLoader.fca(), l);
        }
        #endregion

        #region ApiClient Overrides
        protected override void OnLicenseChanged(Licensing.LicenseResult k)
        {
            // A null result sets an empty snapshot, whose IsValid and HasStandardKind are both
            // false.
            if (k == null)
            {
                CurrentLicense = new ItemSnapshot();
                return;
            }

            // Only restrictions marked valid are kept. For example, three restrictions with one
            // invalid give a snapshot of two.
            Licensing.LicenseRecord2[] l = k.Restrictions.Where(m => m.IsValid).ToArray();
            CurrentLicense = new ItemSnapshot(l);
        }

        internal string BuildRequestUrl(string k)
        {
            // Formats k with the product's numeric id.
            k = string.Format(PayloadLoader.fmc(), k, (int)ValidationKey);

            // The licence's ProductId is added only for a valid Standard licence. It is encoded as
            // Base64 of its UTF-8 bytes and then URL-encoded, because Base64 can contain '+', '/'
            // and '='.
            if (base.IsValid && base.CurrentLicense.LicenseType == Licensing.LicenseType2.Standard)
            {
                string l = Convert.ToBase64String(Encoding.UTF8.GetBytes(((Licensing.LicenseManagerBase)IsTrial).CurrentLicense.ProductId));
                k = string.Format(PayloadLoader.fmd(), k, HttpUtility.UrlEncode(l));
            }
            return k;
        }
        #endregion

        #region ApiClient Public Event Handling
        internal event EventHandler StateChanged;

        private void OnStateChanged(EventArgs k)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot leave it null.
            EventHandler l = StateChanged;
            if (l != null)
                l(this, k);
        }
        #endregion ApiClient Public Event Handling

        /// <summary>
        /// Retrieve a license component descriptor by its name.
        /// </summary>
        /// <param name="k">
        /// Name of the component to check for.
        /// </param>
        /// <returns>
        /// Descriptor telling whether the component is enabled in the cached webservice result.
        /// </returns>
        public __na28b7067b65d4c2e73b8f18c.__n25dfd29c09617dcc9852281c CheckItem(string k)
        {
            __na28b7067b65d4c2e73b8f18c.__n25dfd29c09617dcc9852281c l = new __na28b7067b65d4c2e73b8f18c.__n25dfd29c09617dcc9852281c();
            l.__ne01d3b2572801f4d05b72c6c(HasItem(k));
            return l;
        }

        private bool HasItem(string k)
        {
            // Both conditions must hold: the base class's IsValid, and an item in the current
            // snapshot whose key equals k exactly. With the base invalid, the result is false even
            // if the key is present.
            return base.IsValid && CurrentLicense.Items.Any(l => l.LicenseKey == k);
        }

        internal class ItemSnapshot
        {
            internal ItemSnapshot() : this(new Licensing.LicenseRecord2[0]) { }
            /// <summary>
            /// HasStandardKind is fixed at construction. It is true when any item's key equals
            /// ActivationFieldNames.RequestRootName.
            /// </summary>
            internal ItemSnapshot(Licensing.LicenseRecord2[] k) { Items = k; HasStandardKind = k.Any(l => l.LicenseKey == Licensing.ActivationFieldNames.RequestRootName); }

            internal bool HasStandardKind { get; private set; }

            internal Licensing.LicenseRecord2[] Items { get; private set; }

            internal bool IsSameAs(ItemSnapshot k)
            {
                // Snapshots of different sizes never match. For example, {A valid, B invalid}
                // against {A valid, B valid} has equal lengths but fails at B.
                if (Items.Length != k.Items.Length)
                    return false;

                bool l = true;
                foreach (Licensing.LicenseRecord2 m in k.Items)
                {
                    Licensing.LicenseRecord2 n = Items.FirstOrDefault(o => o.LicenseKey == m.LicenseKey);
                    // A key that is absent here, or has a different IsValid, stops the loop with
                    // false. Two empty snapshots compare equal because the loop never runs.
                    l = n != null && n.IsValid == m.IsValid;
                    if (!l)
                        break;
                }
                return l;
            }

            /// <summary>
            /// Whether the snapshot holds a valid licence: at least one of its items is valid.
            /// </summary>
            internal bool IsValid
            {
                // An empty snapshot is not valid.
                get { return Items.Any(k => k.IsValid); }
            }
        }

        #region ApiClient Private Fields
        /// <summary>
        /// Base address for PostAsync. It is the built-in value unless ApiServerUrl is set in
        /// AppSettings.
        /// </summary>
        private static string ctl;
        /// <summary>
        /// Base address for PostFallbackAsync. It is the built-in value unless WebServiceUrl is set
        /// in AppSettings.
        /// </summary>
        private static string ctm;
        /// <summary>
        /// Request path appended to both base addresses.
        /// </summary>
        private static string ctn;
        /// <summary>
        /// Name of the counter file inside DataDirectory.
        /// </summary>
        private static string cto;
        private static readonly ApiClient ctp;
        /// <summary>
        /// Last snapshot set through CurrentLicense. It stays null until OnLicenseChanged first
        /// runs.
        /// </summary>
        private ItemSnapshot ctq;
        /// <summary>
        /// Cached FailureCount. It stays null until the first read or write.
        /// </summary>
        private int? ctr;
        #endregion
    }
}
