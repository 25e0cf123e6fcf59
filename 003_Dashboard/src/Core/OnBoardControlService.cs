using System;
using System.Collections.Generic;
using System.Globalization;

namespace Core
{
    /// <summary>
    /// Runs the on-board tests of the selected ECU (SAE J1979 mode 08), such as the evaporative
    /// system leak test. The support masks (TIDs 00, 20, ...) list the tests; a test starts on its
    /// request, which off CAN carries five data bytes after the TID, zero for the defined tests.
    /// </summary>
    public class OnBoardControlService
    {
        private readonly EcuSelectionModel session;

        internal OnBoardControlService(EcuSelectionModel session)
        {
            this.session = session;
        }

        /// <summary>
        /// The tests the ECU announces, in order.
        /// </summary>
        public List<TestRecord> GetBitArraysMode08()
        {
            List<TestRecord> records = new List<TestRecord>();
            foreach (int id in EcuPidInfo.Read(baseId => session.RequestSelected(Request(baseId), 1)).GetPids())
            {
                records.Add((TestRecord)id);
            }
            return records;
        }

        /// <summary>
        /// Asks the ECU to start the test; true when it answers that it did.
        /// </summary>
        public bool IsTestSupported(TestRecord test)
        {
            return session.RequestSelected(Request((int)test), 1) != null;
        }

        private string Request(int tid)
        {
            string request = "08" + tid.ToString("X2", CultureInfo.InvariantCulture);
            return session.IsCan() ? request : request + "0000000000";
        }
    }
}
