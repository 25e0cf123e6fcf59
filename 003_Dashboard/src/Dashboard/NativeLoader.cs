/*
 * Runs one-time setup of PID info and the item catalog against a path built under appPath, and
 * releases the catalog again on shutdown.
 */
using System.IO;
using WelmeBex.Utilities;
using Core;
using HostEvents;

namespace Dashboard
{
    internal static class NativeLoader
    {
        static bool loaded = false;

        internal static void Initialize(string appPath)
        {
            if (!loaded)
            {
                // The flag is set before the init calls, so if one of them throws, later
                // Initialize calls do not retry it.
                loaded = true;
                string newProjPath = Path.Combine(appPath, AssemblyInfo.AssemblyName + ".cs");
                DirectoryHelper.InitializePidInfo(newProjPath);
                ItemCatalog.Init(newProjPath);
            }
        }

        internal static void Shutdown()
        {
            if (loaded)
            {
                ItemCatalog.Release();
                loaded = false;
            }
        }
    }
}
