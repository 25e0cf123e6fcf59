// Stand-in for the program's web services, which can't be had here: the activation and
// registration service, which refuses every request, and the update service, which reports no
// newer version. One HTTP server on 127.0.0.1 serves both (see StandInServer).
//
// Usage: WebServices.exe [port]   (port 8085 when not given, as the program's App.config names)
using System;
using System.Threading;

namespace WebServices
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 8085;
            if (args.Length > 1 || (args.Length == 1 && !int.TryParse(args[0], out port)))
            {
                Console.Error.WriteLine("Usage: WebServices.exe [port]");
                return 2;
            }

            using (var server = new StandInServer(port))
            {
                server.Start();
                Console.WriteLine("Web services stand-in listening on " + server.BaseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
