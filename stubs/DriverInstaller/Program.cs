// Stand-in for the Windows driver package installer (driver\dpinstx64.exe), a Windows host program
// that can't run here. It installs nothing and ends with exit code 0, which the installer reports
// when no driver package needed installing and no restart is required.
using System;

namespace DriverInstaller
{
    static class Program
    {
        static int Main(string[] args)
        {
            Console.WriteLine("Driver installer stand-in: no driver store on this machine, nothing installed.");
            return 0;
        }
    }
}
