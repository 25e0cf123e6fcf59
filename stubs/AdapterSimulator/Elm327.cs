// Stand-in for the OBD adapter and the car behind it: the adapter's ELM327/STN text command set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace AdapterSimulator
{
    /// <summary>
    /// Interprets the ELM327 command set (AT commands, STN's ST identity commands and OBD requests
    /// in hex) and formats the vehicle's CAN answers as an ELM327 does.
    /// </summary>
    class Elm327
    {
        public const string Identity = "ELM327 v1.4b";
        public const string Description = "OBD-II Adapter Simulator";
        public const string StnIdentity = "STN1110 v4.2.0";
        public const string StnDevice = "OBD-II Adapter Simulator r1.0";

        /// <summary>The vehicle speaks protocol 6; searching in automatic mode finds it.</summary>
        const int VehicleProtocol = 6;

        static readonly string[] ProtocolNames =
        {
            "AUTO", "SAE J1850 PWM", "SAE J1850 VPW", "ISO 9141-2", "ISO 14230-4 (KWP 5BAUD)",
            "ISO 14230-4 (KWP FAST)", "ISO 15765-4 (CAN 11/500)", "ISO 15765-4 (CAN 29/500)",
            "ISO 15765-4 (CAN 11/250)", "ISO 15765-4 (CAN 29/250)", "SAE J1939 (CAN 29/250)",
            "USER1 (CAN 11/125)", "USER2 (CAN 11/50)"
        };

        /// <summary>Settings that are accepted and have no effect on a TCP link without real bus timing.</summary>
        static readonly Regex Accepted = new Regex("^(AT[0-2]|ST[0-9A-F]{2}|M[01]|AL|NL|PC|CFC[01]|R[01])$");

        readonly Vehicle vehicle;
        readonly PowerSave powerSave = new PowerSave();
        bool echo, linefeeds, spaces, headers, autoFormat, automatic, found;
        int protocol, header, receiveFilter;
        string lastCommand = "";

        public Elm327(Vehicle vehicle)
        {
            this.vehicle = vehicle;
            Reset();
        }

        void Reset()
        {
            echo = true;
            linefeeds = false;
            spaces = true;
            headers = false;
            autoFormat = true;
            automatic = true;
            found = false;
            protocol = 0;
            header = 0x7DF;
            receiveFilter = -1;
        }

        /// <summary>The text sent back for one line received (without its carriage return), prompt included.</summary>
        public string Handle(string received)
        {
            string command = new string(received.Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();
            if (command.Length == 0)
            {
                command = lastCommand;
            }
            lastCommand = command;
            var reply = new StringBuilder();
            if (echo)
            {
                reply.Append(received).Append('\r');
            }
            List<string> lines = Execute(command);
            string end = linefeeds ? "\r\n" : "\r";
            foreach (string line in lines)
            {
                reply.Append(line).Append(end);
            }
            return reply.Append(end).Append('>').ToString();
        }

        List<string> Execute(string command)
        {
            if (command.StartsWith("AT"))
            {
                return new List<string> { At(command.Substring(2)) };
            }
            if (command == "STI")
            {
                return new List<string> { StnIdentity };
            }
            if (command == "STDI")
            {
                return new List<string> { StnDevice };
            }
            if (command.Length >= 2 && command.All(Uri.IsHexDigit))
            {
                return Request(command);
            }
            return powerSave.Execute(command) ?? new List<string> { "?" };
        }

        string At(string a)
        {
            switch (a)
            {
                case "Z":
                case "WS":
                    Reset();
                    return Identity;
                case "D":
                    Reset();
                    return "OK";
                case "I":
                    return Identity;
                case "@1":
                    return Description;
                case "RV":
                    return vehicle.BatteryVoltage.ToString("0.0", CultureInfo.InvariantCulture) + "V";
                case "DP":
                    return automatic ? (found ? "AUTO, " + ProtocolNames[protocol] : "AUTO") : ProtocolNames[protocol];
                case "DPN":
                    return (automatic ? "A" : "") + protocol.ToString("X");
                case "E0": case "E1": echo = a[1] == '1'; return "OK";
                case "L0": case "L1": linefeeds = a[1] == '1'; return "OK";
                case "S0": case "S1": spaces = a[1] == '1'; return "OK";
                case "H0": case "H1": headers = a[1] == '1'; return "OK";
                case "CAF0": case "CAF1": autoFormat = a[3] == '1'; return "OK";
                case "CRA":
                    receiveFilter = -1;
                    return "OK";
            }
            Match m = Regex.Match(a, "^[ST]P(A?)([0-9A-C])$");
            if (m.Success)
            {
                protocol = Convert.ToInt32(m.Groups[2].Value, 16);
                automatic = protocol == 0 || m.Groups[1].Length > 0;
                found = false;
                return "OK";
            }
            m = Regex.Match(a, "^(SH|CRA)([0-9A-F]{3})$");
            if (m.Success)
            {
                int id = Convert.ToInt32(m.Groups[2].Value, 16);
                if (m.Groups[1].Value == "SH")
                {
                    header = id;
                }
                else
                {
                    receiveFilter = id;
                }
                return "OK";
            }
            return Accepted.IsMatch(a) ? "OK" : "?";
        }

        /// <summary>Sends an OBD request (hex bytes, an odd last digit being the ELM's response count) on the bus.</summary>
        List<string> Request(string command)
        {
            var lines = new List<string>();
            if (command.Length % 2 == 1)
            {
                command = command.Substring(0, command.Length - 1);
            }
            byte[] request = Enumerable.Range(0, command.Length / 2)
                .Select(i => Convert.ToByte(command.Substring(i * 2, 2), 16)).ToArray();
            if (automatic && !found)
            {
                lines.Add("SEARCHING...");
            }
            // With the ignition off, or on a protocol the car doesn't speak, nothing answers; a search starts again next time.
            if (!vehicle.IgnitionOn || !(automatic || protocol == VehicleProtocol))
            {
                found = false;
                lines.Add("UNABLE TO CONNECT");
                return lines;
            }
            if (automatic)
            {
                protocol = VehicleProtocol;
                found = true;
            }

            // An adapter on the car's bus answers after some 20 ms, not at once.
            Thread.Sleep(20);
            // Functional requests (7DF) reach every ECU; physical ones (7E0-7E7) the ECU answering on id + 8.
            int? target = header == 0x7DF ? (int?)null : header + 8;
            var answers = vehicle.Request(request, target)
                .Where(r => receiveFilter < 0 || r.Key == receiveFilter).ToList();
            if (answers.Count == 0)
            {
                lines.Add("NO DATA");
            }
            foreach (KeyValuePair<int, byte[]> answer in answers)
            {
                AddFrames(lines, answer.Key, answer.Value);
            }
            return lines;
        }

        /// <summary>
        /// Splits one answer into ISO-TP frames and shows them as the ELM does: raw frames (PCI byte
        /// included) with headers on or formatting off, else the data alone, a long answer as its
        /// length and numbered lines.
        /// </summary>
        void AddFrames(List<string> lines, int id, byte[] data)
        {
            List<byte[]> frames = IsoTpFrames(data);
            if (headers || !autoFormat)
            {
                foreach (byte[] frame in frames)
                {
                    lines.Add((headers ? id.ToString("X3") + (spaces ? " " : "") : "") + Hex(frame));
                }
            }
            else if (frames.Count == 1)
            {
                lines.Add(Hex(data));
            }
            else
            {
                lines.Add(data.Length.ToString("X3"));
                for (int i = 0, offset = 0; offset < data.Length; i++)
                {
                    int size = Math.Min(i == 0 ? 6 : 7, data.Length - offset);
                    lines.Add((i & 0xF).ToString("X") + ":" + (spaces ? " " : "") + Hex(data.Skip(offset).Take(size)));
                    offset += size;
                }
            }
        }

        static List<byte[]> IsoTpFrames(byte[] data)
        {
            var frames = new List<byte[]>();
            if (data.Length <= 7)
            {
                frames.Add(new[] { (byte)data.Length }.Concat(data).ToArray());
                return frames;
            }
            frames.Add(new[] { (byte)(0x10 | data.Length >> 8), (byte)data.Length }.Concat(data.Take(6)).ToArray());
            for (int offset = 6, sequence = 1; offset < data.Length; offset += 7, sequence++)
            {
                frames.Add(new[] { (byte)(0x20 | sequence & 0xF) }.Concat(data.Skip(offset).Take(7)).ToArray());
            }
            return frames;
        }

        string Hex(IEnumerable<byte> bytes)
        {
            return string.Join(spaces ? " " : "", bytes.Select(b => b.ToString("X2")));
        }
    }
}
