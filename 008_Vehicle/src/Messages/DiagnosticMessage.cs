/*
 * Holds one device's identifying fields (id, make, model, market and an optional compatibility
 * number) as values that only the constructors set, and renders them as one line of text. One
 * constructor takes market and number separately; the other takes them joined in one string and
 * splits it at the first space. ToString picks the five-field format only when a compatibility
 * number is present and not empty, so an empty number prints the same as a missing one.
 */
using System.Linq;
using App.Strings;

// ReSharper disable SuggestBaseTypeForParameter

namespace Messages
{
    internal partial class DiagnosticMessage
    {
#pragma warning disable CS0649
        private int deviceId;
#pragma warning restore CS0649
        private string make;
        private string model;
        private string market;

        private string compatibilityNumber;

        internal DiagnosticMessage(int paramDeviceId, string paramMake, string paramModel, string paramMarket, string paramCompatibilityNumber)
        {
            DeviceId = paramDeviceId;
            Make = paramMake;
            Model = paramModel;
            Market = paramMarket;
            CompatibilityNumber = paramCompatibilityNumber;
        }

        internal DiagnosticMessage(int paramDeviceId, string paramMake, string paramModel, string paramFullMarket)
        {
            DeviceId = paramDeviceId;
            Make = paramMake;
            Model = paramModel;

            // Splits at the first space only: "AB 1 2" gives market "AB" and number "1 2"; "AB "
            // gives market "AB" and an empty number, which ToString then treats as absent. Null or
            // space-free text becomes the whole market with no number.
            if (paramFullMarket != null && paramFullMarket.Contains(' '))
            {
                int spaceIndex = paramFullMarket.IndexOf(' ');
                Market = paramFullMarket.Substring(0, spaceIndex);
                CompatibilityNumber = paramFullMarket.Substring(spaceIndex + 1, paramFullMarket.Length - spaceIndex - 1);
            }
            else
            {
                Market = paramFullMarket;
                CompatibilityNumber = null;
            }
        }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(CompatibilityNumber))
                return string.Format(StringTable.FiveFieldFormat(), DeviceId, Make, Model, Market, CompatibilityNumber);

            return string.Format(StringTable.FourFieldFormat(), DeviceId, Make, Model, Market);
        }

        public string CompatibilityNumber
        {
            get { return compatibilityNumber; }
            private set { compatibilityNumber = value; }
        }

        public string Market
        {
            get { return market; }
            private set { market = value; }
        }

        public string Model
        {
            get { return model; }
            private set { model = value; }
        }

        public int DeviceId
        {
            get { return deviceId; }
            private set { deviceId = value; }
        }

        public string Make
        {
            get { return make; }
            private set { make = value; }
        }
    }
}
