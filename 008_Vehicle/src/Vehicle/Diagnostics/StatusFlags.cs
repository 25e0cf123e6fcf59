using System.Linq;

namespace Vehicle.Diagnostics
{
    public partial class StatusFlags
    {
        public bool IsEngineActiveTestDatabase
        {
            get { return isEngineActiveTestDatabase; }
            private set { isEngineActiveTestDatabase = value; }
        }

        public bool IsNotConfirmationTestThresholdValue
        {
            get { return isNotConfirmationTestThresholdValue; }
            private set { isNotConfirmationTestThresholdValue = value; }
        }

        public bool IsNotGMSpecificConfirmationTestMaximumThresholdValueSupported
        {
            get { return isNotGMSpecificConfirmationTestMaximumThresholdValueSupported; }
            private set { isNotGMSpecificConfirmationTestMaximumThresholdValueSupported = value; }
        }

        public bool IsNotGMSpecificConfirmationTestMeasuredValueSupported
        {
            get { return isNotGMSpecificConfirmationTestMeasuredValueSupported; }
            private set { isNotGMSpecificConfirmationTestMeasuredValueSupported = value; }
        }

        public bool IsNotGMSpecificConfirmationTestMinimumThresholdValueSupported
        {
            get { return isNotGMSpecificConfirmationTestMinimumThresholdValueSupported; }
            private set { isNotGMSpecificConfirmationTestMinimumThresholdValueSupported = value; }
        }

        public bool IsNotGMSpecificMode6POSIDInformation
        {
            get { return isNotGMSpecificMode6POSIDInformation; }
            private set { isNotGMSpecificMode6POSIDInformation = value; }
        }

        public bool IsNotSupportedByECU
        {
            get { return isNotSupportedByECU; }
            private set { isNotSupportedByECU = value; }
        }

        public int NumberOfActiveTestDatabases
        {
            get { return numberOfActiveTestDatabases; }
            private set { numberOfActiveTestDatabases = value; }
        }

        public string FirstTitle
        {
            get { return first_title; }
            private set { first_title = value; }
        }

        public string SecondTitle
        {
            get { return second_title; }
            private set { second_title = value; }
        }

        public string ThirdTitle
        {
            get { return third_title; }
            private set { third_title = value; }
        }

        /// <summary>
        /// The titles that are set, joined by spaces.
        /// </summary>
        public string Title
        {
            get { return string.Join(" ", new[] { FirstTitle, SecondTitle, ThirdTitle }.Where(t => !string.IsNullOrEmpty(t))); }
        }
    }
}
