using System;
using System.Diagnostics;
using System.Reflection;

namespace HostEvents
{
    /// <summary>
    /// Reads what the about page and the licensing show of an assembly: its name, version, and
    /// the architecture and operating system it runs on.
    /// </summary>
    public static class AssemblyInfoReader
    {
        /// <summary>
        /// The assembly's full name, with its version.
        /// </summary>
        public static AssemblyName __n3a0e77b966c3c646b85e750e(Assembly assembly)
        {
            return assembly.GetName();
        }

        public static Version GetVersionNumber(Assembly assembly)
        {
            return assembly.GetName().Version;
        }

        /// <summary>
        /// The architecture the process runs as: the assembly's own when it is built for one, else
        /// the process's.
        /// </summary>
        public static string GetArchString(Assembly assembly)
        {
            ProcessorArchitecture architecture = assembly.GetName().ProcessorArchitecture;
            if (architecture == ProcessorArchitecture.MSIL || architecture == ProcessorArchitecture.None)
                architecture = Environment.Is64BitProcess ? ProcessorArchitecture.Amd64 : ProcessorArchitecture.X86;
            return architecture.ToString();
        }

        public static string GetOSString(Assembly assembly)
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>
        /// The file version of the assembly's file; its assembly version when it has no file.
        /// </summary>
        public static string GetFileVersion(Assembly assembly)
        {
            if (string.IsNullOrEmpty(assembly.Location))
                return assembly.GetName().Version.ToString();
            return FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
        }
    }
}
