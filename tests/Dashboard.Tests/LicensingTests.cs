using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Xml.Linq;
using Licensing;
using WebServices;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The licence check (a licence that can't be verified is refused), trial and expiry, and the
    /// activation request refused by the web services stand-in.
    /// </summary>
    public class LicensingTests : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "LicensingTests" + Guid.NewGuid().ToString("N"));

        public LicensingTests()
        {
            Directory.CreateDirectory(directory);
        }

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// A licence manager over a temporary folder, for this product and machine.
        /// </summary>
        private class TestLicenseManager : LicenseManagerBase
        {
            private readonly string baseDirectory;

            internal TestLicenseManager(string baseDirectory)
            {
                this.baseDirectory = baseDirectory;
            }

            protected override void OnLicenseChanged(LicenseResult license)
            {
            }

            protected override int FailureCount { get; set; }

            protected override string BaseDirectory => baseDirectory;

            protected override Product ValidationKey => Product.OBDwiz;

            protected override ValidationTargets CurrentDetails => new a();

            protected override string DeviceId => "Dashboard.Tests";
        }

        /// <summary>
        /// Writes a licence document for this product and machine, well formed in every way but
        /// with a signature that no key made: no key is made here.
        /// </summary>
        private string WriteLicense(string type, DateTime expiration)
        {
            var product = new LicenseRecord2 { LicenseKey = "PLUGIN", MachineId = "Plug-in", IsLicensed = true, IsActivated = true, ExpiryDate = expiration };
            var document = new XElement("License",
                new XElement("Id", "ABCDEFGHIJKLMNOPQRSTUVWXYZ"),
                new XElement("Type", type),
                new XElement("Expiration", expiration.ToString("o")),
                new XElement("Customer", new XElement("Name", "Ann Lee"), new XElement("Company", "Garage"), new XElement("Email", "ann@example.com")),
                new XElement("ProductFeatures", new XElement("Feature", new XAttribute("name", "PLUGIN"), product.ToBase64())),
                new XElement("LicenseAttributes",
                    new XElement("Attribute", new XAttribute("name", "Product"), Product.OBDwiz.ToString()),
                    new XElement("Attribute", new XAttribute("name", "Machine"), Environment.MachineName),
                    new XElement("Attribute", new XAttribute("name", "Activated"), bool.TrueString)));
            document.Add(new XElement("Signature", Convert.ToBase64String(new byte[256])));
            string path = Path.Combine(directory, type + expiration.Ticks + ".lic");
            document.Save(path);
            return path;
        }

        [Fact]
        public void LicenceThatFailsVerificationIsRefused()
        {
            string path = WriteLicense("Standard", DateTime.UtcNow.AddYears(1));

            LicenseResult result = new LicenseChecker(path, Product.OBDwiz, new a(), 0).LoadFromFile();
            Assert.False(result.IsValid);
            Assert.Single(result.ValidationFailures);

            // Importing it is refused and stores nothing: the product stays an unlicensed trial.
            var manager = new TestLicenseManager(directory);
            Assert.ThrowsAny<Exception>(() => manager.ImportLicenseFile(path));
            manager.Refresh();
            Assert.Null(manager.CurrentLicense);
            Assert.False(manager.IsValid);
            Assert.True(manager.IsTrial);

            // A file that isn't a licence can't be loaded at all.
            string other = Path.Combine(directory, "other.lic");
            File.WriteAllText(other, "<Other/>");
            Assert.ThrowsAny<Exception>(() => new LicenseChecker(other, Product.OBDwiz, new a(), 0).LoadFromFile());
            Assert.ThrowsAny<Exception>(() => manager.ImportLicenseFile(other));
        }

        [Fact]
        public void TrialEndsAtItsExpiry()
        {
            // An expired trial fails one check more than the same trial before its end; a standard
            // licence past the same date does not.
            int running = new LicenseChecker(WriteLicense("Trial", DateTime.UtcNow.AddDays(3)), Product.OBDwiz, new a(), 0).LoadFromFile().ValidationFailures.Count;
            int expired = new LicenseChecker(WriteLicense("Trial", DateTime.UtcNow.AddDays(-1)), Product.OBDwiz, new a(), 0).LoadFromFile().ValidationFailures.Count;
            int standard = new LicenseChecker(WriteLicense("Standard", DateTime.UtcNow.AddDays(-1)), Product.OBDwiz, new a(), 0).LoadFromFile().ValidationFailures.Count;
            Assert.Equal(running + 1, expired);
            Assert.Equal(running, standard);

            // Too many failed online checks of an activated licence fail it locally too.
            string path = WriteLicense("Standard", DateTime.UtcNow.AddYears(1));
            int checkedOnline = new LicenseChecker(path, Product.OBDwiz, new a(), 0).LoadFromFile().ValidationFailures.Count;
            int uncheckable = new LicenseChecker(path, Product.OBDwiz, new a(), LicenseChecker.MaxFailedOnlineChecks + 1).LoadFromFile().ValidationFailures.Count;
            Assert.Equal(checkedOnline + 1, uncheckable);

            // Days remaining are whole days, and none once expired.
            LicenseResult result = new LicenseChecker(WriteLicense("Trial", DateTime.UtcNow.AddDays(2.5)), Product.OBDwiz, new a(), 0).LoadFromFile();
            Assert.Equal(LicenseType2.Trial, result.LicenseType);
            Assert.Equal(2, result.DaysRemaining);
            Assert.Equal(0, new LicenseChecker(WriteLicense("Trial", DateTime.UtcNow.AddDays(-3)), Product.OBDwiz, new a(), 0).LoadFromFile().DaysRemaining);

            // A licensed trial product is valid until its expiry date; an unlicensed one never is.
            Assert.True(new LicenseRecord2 { IsLicensed = true, IsTrial = true, ExpiryDate = DateTime.UtcNow.AddDays(1) }.IsValid);
            Assert.False(new LicenseRecord2 { IsLicensed = true, IsTrial = true, ExpiryDate = DateTime.UtcNow.AddDays(-1) }.IsValid);
            Assert.True(new LicenseRecord2 { IsLicensed = true, IsTrial = false, ExpiryDate = DateTime.UtcNow.AddDays(-1) }.IsValid);
            Assert.False(new LicenseRecord2 { IsLicensed = false }.IsValid);
        }

        [Fact]
        public void ActivationRefusedByTheServiceGivesTheErrorShown()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string previousUrl = LicenseManagerBase.ServerUrl;
            using (var server = new StandInServer(port))
            {
                server.Start();
                LicenseManagerBase.ServerUrl = server.BaseUrl;
                try
                {
                    var manager = new TestLicenseManager(directory);
                    var customer = new Customer { Name = "Ann Lee", Company = "Garage", Email = "ann@example.com" };
                    Task<ServerResponse> task = manager.FetchLicenseAsync("ABCDEFGHIJKLMNOPQRSTUVWXYZ", customer);
                    var error = Assert.Throws<AggregateException>(() => task.Wait(TimeSpan.FromSeconds(30)));

                    // The page shows the message of the refused request, for no known reason.
                    var refusal = Assert.IsType<LicenseException>(error.InnerException);
                    var response = (HttpWebResponse)Assert.IsType<WebException>(refusal.InnerException).Response;
                    Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
                    ActivationError reason;
                    Assert.Equal(refusal.InnerException.Message, manager.GetErrorMessage(error, out reason));
                    Assert.Equal(ActivationError.Unknown, reason);
                    Assert.False(manager.IsValid);
                }
                finally
                {
                    LicenseManagerBase.ServerUrl = previousUrl;
                }
            }
        }
    }
}
