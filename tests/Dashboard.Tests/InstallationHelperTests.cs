using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The installation helper's two jobs, through its Main as the installer starts it.
    /// </summary>
    public class InstallationHelperTests
    {
        private static readonly string CommonData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        private static readonly string LogPath = Path.Combine(CommonData, "WelmeBex", "WelmeBexDriverInstallLog.txt");

        private static void RunMain(params string[] args)
        {
            Type program = typeof(InstallationHelper.Program);
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
        }

        private static string StubFolder
        {
            get
            {
                // tests/Dashboard.Tests/bin/<Configuration>/net48 -> stubs/DriverInstaller/bin
                string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
                return Path.Combine(root, "stubs", "DriverInstaller", "bin");
            }
        }

        [Fact]
        public void DriverJobStartsTheInstallerAndLogsItsResult()
        {
            RunMain("/d", StubFolder);

            string log = File.ReadAllText(LogPath);
            Assert.Contains("BaseDir=" + StubFolder, log);
            Assert.Contains("64bitOS=" + Environment.Is64BitOperatingSystem, log);
            Assert.Contains("Success=0", log);
        }

        [Fact]
        public void DriverJobLogsTheFailureWhenNoInstallerIsThere()
        {
            string empty = Path.Combine(Path.GetTempPath(), "no-driver-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            string exe = typeof(InstallationHelper.Program).Assembly.Location;
            // The failure ends in a dialog, so the helper runs in a process of its own; the log is
            // written and closed before the dialog shows.
            using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" /d \"" + empty + "\"") { UseShellExecute = false }))
            {
                string log = "";
                for (int i = 0; i < 300 && !(log.Contains("BaseDir=" + empty) && log.Contains("FatalException=")); i++)
                {
                    Thread.Sleep(100);
                    try { log = File.ReadAllText(LogPath); } catch (IOException) { }
                }
                if (!process.HasExited)
                    process.Kill();
                Assert.Contains("BaseDir=" + empty, log);
                Assert.Contains("FatalException=", log);
                Assert.DoesNotContain("Success=", log);
            }
        }

        [Fact]
        public void SharedFolderJobCreatesTheFolder()
        {
            string name = "WelmeBexTest" + Guid.NewGuid().ToString("N");
            RunMain("/p", name);

            string folder = Path.Combine(CommonData, name);
            Assert.True(Directory.Exists(folder));
            Directory.Delete(folder);
        }

        [Fact]
        public void SharedFolderJobWithoutANameDoesNothing()
        {
            string[] before = Directory.GetDirectories(CommonData);
            RunMain("/p");
            Assert.Equal(before, Directory.GetDirectories(CommonData));
        }
    }
}
