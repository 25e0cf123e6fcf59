using System;
using System.IO;
using App;
using Core;

namespace b
{
    /// <summary>
    /// Registration state of this installation.
    /// </summary>
    public class RegistrationService
    {
        /// <summary>
        /// Checks the adapter of a connection against the registration saved for it in the
        /// storage directory: registered once saved, and when matchNetworkName is set only for the
        /// network name it was saved with. The failure count is that of the checks recorded as
        /// failed so far.
        /// </summary>
        public static RegistrationResult Check(string storagePath, ScanSession session, bool matchNetworkName)
        {
            string[] record = ReadRecord(storagePath, session);
            if (record == null)
            {
                return new RegistrationResult(false, 0);
            }
            bool registered = bool.Parse(record[2]) && (!matchNetworkName || record[1] == (session.GetNetworkName() ?? string.Empty));
            return new RegistrationResult(registered, int.Parse(record[3]));
        }

        /// <summary>
        /// Saves the adapter as registered, with the network name it reports; its failure count
        /// starts again from zero.
        /// </summary>
        public static void Save(string storagePath, ScanSession session)
        {
            WriteRecord(storagePath, session, true, 0);
        }

        /// <summary>
        /// Records one more failed check for the adapter.
        /// </summary>
        public static void RecordFailure(string storagePath, ScanSession session)
        {
            string[] record = ReadRecord(storagePath, session);
            int failures = record == null ? 0 : int.Parse(record[3]);
            WriteRecord(storagePath, session, false, failures + 1);
        }

        // One file per adapter, named by the hash of its serial number: serial number, network
        // name, registered, failure count, a line each.
        private static string GetRecordPath(string storagePath, ScanSession session)
        {
            return Path.Combine(storagePath, Fnv1aHasher.ComputeFnv1aHash(session.GetSerialNumber()).ToString("x8"));
        }

        private static string[] ReadRecord(string storagePath, ScanSession session)
        {
            string path = GetRecordPath(storagePath, session);
            if (!File.Exists(path))
            {
                return null;
            }
            string[] record = File.ReadAllLines(path);
            // Another adapter whose serial number hashes alike has no record of its own yet.
            if (record.Length < 4 || record[0] != (session.GetSerialNumber() ?? string.Empty))
            {
                return null;
            }
            return record;
        }

        private static void WriteRecord(string storagePath, ScanSession session, bool registered, int failures)
        {
            File.WriteAllLines(GetRecordPath(storagePath, session), new string[]
            {
                session.GetSerialNumber() ?? string.Empty,
                session.GetNetworkName() ?? string.Empty,
                registered.ToString(),
                failures.ToString()
            });
        }
    }
}
