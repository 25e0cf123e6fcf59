/*
 * Manages per-license plugin packages and starts firmware checks for the app. UpdateManager builds
 * every plugin path as InstallDirectory plus the license key, so Initialize must run before the
 * other calls. It downloads an archive, compares the installed version against a server version,
 * and unpacks archives into place. AutoUpdater keeps the first context it is given, runs one
 * firmware check at start, and runs another each time the link reports a connection.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Api;
using App;
using Core;
using Dashboard;
using Dispatch;
using HostEvents;
using Licensing;

namespace ScanTool.Connection
{
	internal static class UpdateManager
	{
		/// <summary>
		/// Set once in the static constructor and filled by string.Format with the license key and
		/// the current product id.
		/// </summary>
		private static readonly string downloadUrlFormat;

		private static readonly string versionUrlFormat;

		private static string installDirectory;

		public static string InstallDirectory
		{
			get
			{
				return installDirectory;
			}
			private set
			{
				installDirectory = value;
			}
		}

		public static void Initialize(string PluginDirectory)
		{
			InstallDirectory = Path.Combine(PluginDirectory, PayloadLoader.ffp());
		}

		/// <summary>
		/// A license that is not activated counts as not installed, even if its directory exists.
		/// </summary>
		public static bool IsInstalled(LicenseRecord2 plugin)
		{
			if (!plugin.IsActivated)
			{
				return false;
			}
			return Directory.Exists(GetPluginDirectory(plugin));
		}

		/// <summary>
		/// Progress percentages go to ProgressChanged. On completion the callback gets the local
		/// archive path and e.Error, which is null on success. The returned delegate cancels the
		/// transfer.
		/// </summary>
		public static Action DownloadAsync(LicenseRecord2 plugin, Action<int> ProgressChanged, Action<LicenseRecord2, string, Exception> DownloadCompletedAction)
		{
			DirectoryHelper.EnsureDirectoryExists(InstallDirectory);
			Uri requestUri = new Uri(string.Format(downloadUrlFormat, plugin.LicenseKey, ((LicenseManagerBase)ApiClient.IsTrial).CurrentLicense.ProductId));

			using (WebClient client = new WebClient())
			{
				string localPath = Path.Combine(InstallDirectory, plugin.LicenseKey + PayloadLoader.ffo());
				client.DownloadProgressChanged += (sender, e) => ProgressChanged(e.ProgressPercentage);
				client.DownloadFileCompleted += (sender, e) => DownloadCompletedAction(plugin, localPath, e.Error);
				client.DownloadFileAsync(requestUri, localPath);
				return client.CancelAsync;
			}
		}

		public static string ReadInstalledVersion(LicenseRecord2 plugin)
		{
			string versionFile = Path.Combine(GetPluginDirectory(plugin), PayloadLoader.ffn());
			if (!File.Exists(versionFile))
			{
				// An empty string means no version file is present.
				return string.Empty;
			}
			return ReadVersion(versionFile);
		}

		public static bool IsUpdateAvailable(LicenseRecord2 plugin)
		{
			string versionFile = Path.Combine(GetPluginDirectory(plugin), PayloadLoader.ffn());
			if (!File.Exists(versionFile))
			{
				// A missing version file always counts as needing an update, and no request is
				// sent.
				return true;
			}
			string text = ReadVersion(versionFile);
			string versionUrl = string.Format(versionUrlFormat, plugin.LicenseKey);
			using (WebClient webClient = new WebClient())
			{
				// The versions are compared as numbers, not as text, so a server version of 1.10
				// is newer than an installed 1.2.
				return new Version(webClient.DownloadString(versionUrl)) > new Version(text);
			}
		}

		private static string ReadVersion(string path)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// Stops the loader from fetching external resources that the file refers to.
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(path);
			return xmlDocument[PayloadLoader.ffm()][PayloadLoader.ReadText11232Len14()].InnerText;
		}

		/// <summary>
		/// Removes any existing plugin directory first, then unpacks the archive under
		/// InstallDirectory and deletes the archive.
		/// </summary>
		public static void Uninstall(LicenseRecord2 plugin, string archivePath)
		{
			string pluginDirectory = GetPluginDirectory(plugin);
			if (Directory.Exists(pluginDirectory))
			{
				Directory.Delete(pluginDirectory, true);
			}
			ArchiveExtractor.ExtractToDirectory(archivePath, InstallDirectory);
			File.Delete(archivePath);
		}

		private static string GetPluginDirectory(LicenseRecord2 plugin)
		{
			return Path.Combine(InstallDirectory, plugin.LicenseKey);
		}

		static UpdateManager()
		{
			downloadUrlFormat = PayloadLoader.ffk();
			versionUrlFormat = PayloadLoader.ffl();
		}
	}

	internal static partial class AutoUpdater
	{
		private static IAppContext context;

		internal static void Start(IAppContext appContext)
		{
			// Only the first call takes effect, so the link handler is never added twice.
			if (context == null)
			{
				context = appContext;
				Assembly entryAssembly = Assembly.GetEntryAssembly();
				firmwareChecker = new FirmwareUpdates.FirmwareUpdateChecker(appContext.Obd, appContext.ErrorBanner, appContext.ProductName, AssemblyInfoReader.GetFileVersion(entryAssembly), AssemblyInfoReader.__n3a0e77b966c3c646b85e750e(entryAssembly).ToString());
				appContext.Obd.GetConnection().AddLinkChangedHandler(new EventHandler<DataChangedEventArgs>(OnDataChanged));
				RunUpdater();
			}
		}

		private static void RunUpdater()
		{
			UiDispatcher.RunInBackground((MethodInvoker)delegate
			{
				try
				{
					firmwareChecker.CheckAtStart();
				}
				catch (Exception ex)
				{
					context.ErrorBanner.DisplayError(ex);
				}
			});
		}

		private static void OnDataChanged(object sender, DataChangedEventArgs e)
		{
			try
			{
				// Each term is checked only after the one before it passes, and any exception in
				// these checks is caught below.
				if (e.IsConnected && context.Obd.GetAdapter().ReadHardwareInfo().IsValid() && context.Toolbar.AdapterPrompts.FirmwareCheckEnabled && context.Toolbar.AdapterPrompts.FirmwareCheckOnConnect && context.Obd.GetMonitor().GetPowerCycleState() != PowerCycleState.Closing)
				{
					UiDispatcher.RunInBackground((MethodInvoker)delegate
					{
						try
						{
							// Waits one second after the connection before the firmware query.
							Thread.Sleep(1000);
							firmwareChecker.CheckFirmware(true);
						}
						catch (Exception ex)
						{
							context.ErrorBanner.DisplayError(ex);
						}
					});
				}
			}
			catch (Exception ex)
			{
				context.ErrorBanner.DisplayError(ex);
			}
		}
	}
}

namespace App
{
	internal sealed class Fnv1aHasher
	{
		/// <summary>
		/// 32-bit FNV-1a: the hash starts at the offset basis, then each character is XORed in and
		/// the result multiplied by the prime, wrapping on overflow. For "a" that gives 0xE40C292C.
		/// An empty string returns 2166136261, and null returns 0.
		/// </summary>
		internal static uint ComputeFnv1aHash(string text)
		{
			uint hash = 0u;
			if (text != null)
			{
				hash = 2166136261u;
				for (int i = 0; i < text.Length; i++)
				{
					hash = ((uint)text[i] ^ hash) * 16777619u;
				}
			}
			return hash;
		}
	}
}
