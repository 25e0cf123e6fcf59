using System;
using System.Collections.Generic;
using System.Text;
using Vehicles;

namespace Core
{
    /// <summary>
    /// Reads what the vehicle reports of itself (SAE J1979 mode 09) from the selected ECU: the
    /// VIN (info type 02), calibration identifiers (04), calibration verification numbers (06)
    /// and ECU names (0A). On CAN an answer holds a count of items, then the items; the older
    /// protocols send numbered messages of four bytes each.
    /// </summary>
    public class VehicleInformationService
    {
        private const int VinType = 0x02;
        private const int CalibrationIdType = 0x04;
        private const int VerificationNumberType = 0x06;
        private const int EcuNameType = 0x0A;
        private const int CalibrationIdLength = 16;
        private const int VerificationNumberLength = 4;
        private const int EcuNameLength = 20;

        private readonly EcuSelectionModel session;

        internal VehicleInformationService(EcuSelectionModel session)
        {
            this.session = session;
        }

        /// <summary>
        /// Reads every item type the ECU announces (support mask 00) into a vehicle, with the
        /// protocol it answered on.
        /// </summary>
        public VehicleInformation ReadAll()
        {
            EcuPidInfo types = new EcuPidInfo();
            byte[] mask = session.RequestSelected(0x09, 0x00);
            if (mask != null)
            {
                types.AddSupportMask(0x00, mask, 0);
            }
            VehicleInformation vehicle = new VehicleInformation();
            vehicle.Protocol = session.GetActiveProtocol();
            if (types.IsSupported(VinType))
            {
                vehicle.Vin = ReadVin();
            }
            if (types.IsSupported(CalibrationIdType))
            {
                vehicle.SetCalibrationId(ReadCalibrationIds());
            }
            if (types.IsSupported(VerificationNumberType))
            {
                vehicle.SetVerificationNumber(ReadVerificationNumbers());
            }
            if (types.IsSupported(EcuNameType))
            {
                vehicle.SetEcus(ReadEcuNames());
            }
            return vehicle;
        }

        /// <summary>
        /// The calibration identifiers (info type 04), without their padding.
        /// </summary>
        internal List<string> ReadCalibrationIds()
        {
            return Split(Read(CalibrationIdType), CalibrationIdLength, true);
        }

        /// <summary>
        /// The calibration verification numbers (info type 06), in hex.
        /// </summary>
        internal List<string> ReadVerificationNumbers()
        {
            return Split(Read(VerificationNumberType), VerificationNumberLength, false);
        }

        /// <summary>
        /// The ECU names (info type 0A), without their padding.
        /// </summary>
        internal List<string> ReadEcuNames()
        {
            return Split(Read(EcuNameType), EcuNameLength, true);
        }

        /// <summary>
        /// The VIN; null when the ECU gives none.
        /// </summary>
        internal string ReadVin()
        {
            byte[] data = Read(VinType);
            return data == null || data.Length == 0 ? null : Encoding.ASCII.GetString(data).Trim('\0', ' ');
        }

        /// <summary>
        /// The items' bytes of an info type, without the count (CAN) or the message numbers and
        /// repeated headers (older protocols); null when the ECU does not answer.
        /// </summary>
        internal byte[] Read(int type)
        {
            byte[] data = session.RequestSelected(0x09, type);
            if (data == null || data.Length < 2)
            {
                return null;
            }
            return Unframe(data, type, session.IsCan());
        }

        internal static byte[] Unframe(byte[] data, int type, bool can)
        {
            List<byte> items = new List<byte>();
            if (can)
            {
                for (int i = 1; i < data.Length; i++)
                {
                    items.Add(data[i]);
                }
                return items.ToArray();
            }
            // The first message's mode and type went with the echo; each next one repeats them.
            int at = 0;
            while (at + 5 <= data.Length)
            {
                for (int j = at + 1; j < at + 5; j++)
                {
                    items.Add(data[j]);
                }
                at += 5;
                if (at + 2 > data.Length || data[at] != 0x49 || data[at + 1] != type)
                {
                    break;
                }
                at += 2;
            }
            return items.ToArray();
        }

        /// <summary>
        /// Splits the items' bytes into items of a fixed length: text without its padding (the
        /// zeros inside an ECU name too), or hex.
        /// </summary>
        internal static List<string> Split(byte[] data, int length, bool text)
        {
            List<string> items = new List<string>();
            for (int i = 0; data != null && i + length <= data.Length; i += length)
            {
                items.Add(text
                    ? Encoding.ASCII.GetString(data, i, length).Replace("\0", string.Empty).Trim()
                    : BitConverter.ToString(data, i, length).Replace("-", string.Empty));
            }
            return items;
        }
    }
}
