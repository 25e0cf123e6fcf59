namespace Vehicle.Diagnostics
{
    public partial class ConnectionFailedException
    {
        public Tier ConnectionFailureReason
        {
            get { return appLoggerExceptionConnectionFailureReason; }
            private set { appLoggerExceptionConnectionFailureReason = value; }
        }

        public Toggle DataCommunicationOperation
        {
            get { return appLoggerExceptionDataCommunicationOperation; }
            private set { appLoggerExceptionDataCommunicationOperation = value; }
        }

        private static string getAppLoggerExceptionDataCommunicationOperationText(Toggle operation)
        {
            return WelmeBex.Resources.General.Strings.CommunicationErrorCaption;
        }

        /// <summary>
        /// An engaged operation that failed timed out on the ECU; any other failed to communicate.
        /// </summary>
        private static string getAppLoggerExceptionDataCommunicationOperationDescriptionText(Toggle operation)
        {
            return operation == Toggle.Engaged ? WelmeBex.Resources.General.Strings.CommandTimedOutText : WelmeBex.Resources.General.Strings.CommunicationErrorText;
        }
    }
}
