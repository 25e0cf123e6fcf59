// Stand-in for the OBD adapter: the STN adapter's PowerSave commands (STSL...), whose settings it keeps.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AdapterSimulator
{
    /// <summary>
    /// The STN PowerSave configuration: STSLCS prints it as the STN does; STSLU, STSLUIT, STSLUWP,
    /// STSLX, STSLXST, STSLXWT, STSLVL and STSLVLS set it. It is kept across resets and
    /// connections, as the adapter keeps it in its memory.
    /// </summary>
    class PowerSave
    {
        bool uartSleep, uartWake = true, externalSleep, externalWake, levelSleep, levelWake;
        string uartTimeout = "1200", pulseMin = "0", pulseMax = "30000", externalSleepTime = "3000", externalWakeTime = "1000";
        string sleepLevel = "<13.00", sleepTime = "600";

        /// <summary>The answer to a PowerSave command (spaces removed, upper case); null for any other command.</summary>
        public List<string> Execute(string command)
        {
            if (command == "STSLCS")
            {
                return new List<string>
                {
                    "CTRL MODE: NATIVE",
                    "PWR_CTRL: LOW PWR = LOW",
                    "UART SLEEP: " + OnOff(uartSleep) + ", " + uartTimeout + " s",
                    "UART WAKE: " + OnOff(uartWake) + ", " + pulseMin + "-" + pulseMax + " us",
                    "EXT INPUT: LOW = SLEEP",
                    "EXT SLEEP: " + OnOff(externalSleep) + ", LOW FOR " + externalSleepTime + " ms",
                    "EXT WAKE: " + OnOff(externalWake) + ", HIGH FOR " + externalWakeTime + " ms",
                    "VL SLEEP: " + OnOff(levelSleep) + ", " + sleepLevel + "V FOR " + sleepTime + " s",
                    "VL WAKE: " + OnOff(levelWake) + ", >13.20V FOR 1 s",
                };
            }
            Match m = Regex.Match(command, "^STSL(UIT|UWP|U|XST|XWT|X|VLS|VL)(.*)$");
            if (!m.Success)
            {
                return null;
            }
            string[] a = m.Groups[2].Value.Split(',');
            bool ok;
            switch (m.Groups[1].Value)
            {
                case "U": ok = Switches(a, ref uartSleep, ref uartWake); break;
                case "X": ok = Switches(a, ref externalSleep, ref externalWake); break;
                case "VL": ok = Switches(a, ref levelSleep, ref levelWake); break;
                case "UIT": ok = Number(a, 1) && Set(ref uartTimeout, a[0]); break;
                case "XST": ok = Number(a, 1) && Set(ref externalSleepTime, a[0]); break;
                case "XWT": ok = Number(a, 1) && Set(ref externalWakeTime, a[0]); break;
                case "UWP": ok = Number(a, 2) && Set(ref pulseMin, a[0]) && Set(ref pulseMax, a[1]); break;
                default:
                    ok = a.Length == 2 && Regex.IsMatch(a[0], @"^[<>][0-9]{1,2}(\.[0-9]{1,2})?$") && Regex.IsMatch(a[1], "^[0-9]+$")
                        && Set(ref sleepLevel, a[0]) && Set(ref sleepTime, a[1]);
                    break;
            }
            return new List<string> { ok ? "OK" : "?" };
        }

        static string OnOff(bool on)
        {
            return on ? "ON" : "OFF";
        }

        static bool Switches(string[] a, ref bool sleep, ref bool wake)
        {
            if (a.Length != 2 || a[0] != "ON" && a[0] != "OFF" || a[1] != "ON" && a[1] != "OFF")
            {
                return false;
            }
            sleep = a[0] == "ON";
            wake = a[1] == "ON";
            return true;
        }

        static bool Number(string[] a, int count)
        {
            return a.Length == count && a.All(n => Regex.IsMatch(n, "^[0-9]{1,5}$"));
        }

        static bool Set(ref string field, string value)
        {
            field = value;
            return true;
        }
    }
}
