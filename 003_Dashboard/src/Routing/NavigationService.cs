using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dashboard;
using Licensing;
using ScanTool.Connection;
using Strings = WelmeBex.Resources.General.Strings;

namespace Routing
{
    /// <summary>
    /// Leads the user to the add-on modules of the licence: the modules the licence has activated
    /// but that are not installed in the module directory are offered for download (the user is
    /// asked through the prompt), downloaded and unpacked there by the update manager. The views
    /// that list the plug-in PIDs rebuild themselves when a module is about to complete. The check
    /// runs in the background when started and again when the user selects a vehicle.
    /// </summary>
    public class NavigationService
    {
        private readonly string moduleDirectory;
        private readonly LicenseManagerBase licenses;
        private readonly Action<Online.Prompt> prompt;
        private readonly object sync = new object();
        // Modules the user declined are not offered again in this session.
        private readonly HashSet<string> declined = new HashSet<string>();
        private VehicleManagementForm vehicles;
        private Thread worker;
        private Action cancelDownload;
        private volatile bool closed;

        internal NavigationService(string moduleDirectory, LicenseManagerBase licenses, Action<Online.Prompt> prompt)
        {
            this.moduleDirectory = moduleDirectory;
            this.licenses = licenses;
            this.prompt = prompt;
        }

        /// <summary>
        /// A module was downloaded and unpacked, its download about to complete; the plug-in lists
        /// are rebuilt.
        /// </summary>
        public event EventHandler ModuleAboutToComplete;

        /// <summary>
        /// The vehicle manager whose selected vehicle lets a refresh check the modules again.
        /// </summary>
        public void SetVehicleSource(VehicleManagementForm vehicles)
        {
            this.vehicles = vehicles;
        }

        /// <summary>
        /// Checks the modules in the background.
        /// </summary>
        public void Start()
        {
            HostEvents.DirectoryHelper.EnsureDirectoryExists(moduleDirectory);
            RunCheck();
        }

        /// <summary>
        /// A vehicle was selected: the modules are checked again, unless no vehicle is active.
        /// </summary>
        public void Refresh()
        {
            if (vehicles != null && vehicles.GetActiveVehicle() == null)
                return;
            RunCheck();
        }

        /// <summary>
        /// Stops the service: a running download is cancelled and no check starts any more.
        /// </summary>
        public void Close()
        {
            Action cancel;
            lock (sync)
            {
                closed = true;
                cancel = cancelDownload;
            }
            if (cancel != null)
                cancel();
        }

        private void RunCheck()
        {
            lock (sync)
            {
                // One check at a time; a check already running sees the newest licence anyway.
                if (closed || (worker != null && worker.IsAlive))
                    return;
                worker = new Thread(CheckModules) { IsBackground = true };
                worker.Start();
            }
        }

        private void CheckModules()
        {
            LicenseResult license = licenses.CurrentLicense;
            if (license == null || !licenses.IsValid)
                return;
            LicenseRecord2[] missing = license.Restrictions
                .Where(module => module.IsActivated && module.IsValid && !UpdateManager.IsInstalled(module))
                .Where(module => !declined.Contains(module.LicenseKey))
                .ToArray();
            if (missing.Length == 0 || closed)
                return;

            Online.Prompt question = new Online.Prompt(Strings.DownloadAddOnsTitleText, Strings.AddOnsNeedDownloadedMessageText);
            prompt(question);
            if (!question.WaitForAnswer())
            {
                foreach (LicenseRecord2 module in missing)
                    declined.Add(module.LicenseKey);
                return;
            }

            // The downloads run one at a time; each waits for its completion before the next.
            foreach (LicenseRecord2 module in missing)
            {
                if (closed)
                    return;
                Exception failure = null;
                using (ManualResetEvent done = new ManualResetEvent(false))
                {
                    Action cancel;
                    try
                    {
                        cancel = UpdateManager.DownloadAsync(module, percent => { }, (downloaded, path, error) =>
                        {
                            try
                            {
                                if (error == null && System.IO.File.Exists(path))
                                {
                                    UpdateManager.Uninstall(downloaded, path);
                                    OnModuleAboutToComplete(EventArgs.Empty);
                                }
                                failure = error;
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                            }
                            finally
                            {
                                done.Set();
                            }
                        });
                    }
                    catch (Exception)
                    {
                        // The download could not start (no valid address for it).
                        declined.Add(module.LicenseKey);
                        continue;
                    }
                    lock (sync)
                        cancelDownload = cancel;
                    done.WaitOne();
                    lock (sync)
                        cancelDownload = null;
                }
                // A module that failed (the update service refused it, or the network is down) is
                // not offered again in this session.
                if (failure != null)
                    declined.Add(module.LicenseKey);
            }
        }

        private void OnModuleAboutToComplete(EventArgs e)
        {
            EventHandler handler = ModuleAboutToComplete;
            if (handler != null)
                handler(this, e);
        }
    }
}
