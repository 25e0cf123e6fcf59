// Stand-in for the OBD adapter and the car behind it, a device that can't be had here: a network
// OBD adapter speaking the ELM327/STN command set over TCP on 127.0.0.1, in front of a simulated car
// whose values change with time (see Simulator, Elm327 and Vehicle).
//
// Usage: AdapterSimulator.exe [port] [--ignition-off] [--parked]   (port 35000 when not given)
using System;
using System.Threading;

namespace AdapterSimulator
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 35000;
            bool ignitionOn = true, parked = false;
            foreach (string arg in args)
            {
                if (arg == "--ignition-off")
                {
                    ignitionOn = false;
                }
                else if (arg == "--parked")
                {
                    parked = true;
                }
                else if (!int.TryParse(arg, out port))
                {
                    Console.Error.WriteLine("Usage: AdapterSimulator.exe [port] [--ignition-off] [--parked]");
                    return 2;
                }
            }

            var simulator = new Simulator { IgnitionOn = ignitionOn, Parked = parked };
            simulator.Start(port);
            Console.WriteLine("Adapter simulator listening on 127.0.0.1:" + simulator.Port + (ignitionOn ? "" : " (ignition off)") + (parked ? " (parked)" : ""));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
