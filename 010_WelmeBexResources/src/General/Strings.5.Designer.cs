namespace WelmeBex.Resources.General {
    public partial class Strings {

        public static string SetupDialogPlusUSBAdapterIntoAndroidDeviceFormatString {
            get {
                return ResourceManager.GetString("SetupDialogPlusUSBAdapterIntoAndroidDeviceFormatString", resourceCulture);
            }
        }

        public static string SetupDialogPressButtonOnFrontOfOBDLinkText {
            get {
                return ResourceManager.GetString("SetupDialogPressButtonOnFrontOfOBDLinkText", resourceCulture);
            }
        }

        public static string SetupDialogPressConnectButtonToVerifyConnectionText {
            get {
                return ResourceManager.GetString("SetupDialogPressConnectButtonToVerifyConnectionText", resourceCulture);
            }
        }

        public static string SetupDialogPressPairButtonAndSelectBluetoothDeviceText {
            get {
                return ResourceManager.GetString("SetupDialogPressPairButtonAndSelectBluetoothDeviceText", resourceCulture);
            }
        }

        public static string SetupDialogSelectAdapterDescription {
            get {
                return ResourceManager.GetString("SetupDialogSelectAdapterDescription", resourceCulture);
            }
        }

        public static string SetupDialogSelectTypeOfWiFiAdapterText {
            get {
                return ResourceManager.GetString("SetupDialogSelectTypeOfWiFiAdapterText", resourceCulture);
            }
        }

        public static string SetupDialogUnitsPageDescription {
            get {
                return ResourceManager.GetString("SetupDialogUnitsPageDescription", resourceCulture);
            }
        }

        public static string SetupText {
            get {
                return ResourceManager.GetString("SetupText", resourceCulture);
            }
        }

        public static string SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsFormatText {
            get {
                return ResourceManager.GetString("SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsFormatText", resourceCulture);
            }
        }

        public static string SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsText {
            get {
                return ResourceManager.GetString("SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsText", resourceCulture);
            }
        }

        public static string SetValueCaption {
            get {
                return ResourceManager.GetString("SetValueCaption", resourceCulture);
            }
        }

        public static string ShareText {
            get {
                return ResourceManager.GetString("ShareText", resourceCulture);
            }
        }

        public static string ShortDistanceText {
            get {
                return ResourceManager.GetString("ShortDistanceText", resourceCulture);
            }
        }

        public static string ShowSupportedPidsOnlyText {
            get {
                return ResourceManager.GetString("ShowSupportedPidsOnlyText", resourceCulture);
            }
        }

        public static string ShowTipsText {
            get {
                return ResourceManager.GetString("ShowTipsText", resourceCulture);
            }
        }

        public static string ShuttingDownFormatString {
            get {
                return ResourceManager.GetString("ShuttingDownFormatString", resourceCulture);
            }
        }

        public static string SimpleText {
            get {
                return ResourceManager.GetString("SimpleText", resourceCulture);
            }
        }

        public static string SingleText {
            get {
                return ResourceManager.GetString("SingleText", resourceCulture);
            }
        }

        public static string SixtyMinutesText {
            get {
                return ResourceManager.GetString("SixtyMinutesText", resourceCulture);
            }
        }

        public static string SizeText {
            get {
                return ResourceManager.GetString("SizeText", resourceCulture);
            }
        }

        public static string SkinEditorText {
            get {
                return ResourceManager.GetString("SkinEditorText", resourceCulture);
            }
        }

        public static string SkinText {
            get {
                return ResourceManager.GetString("SkinText", resourceCulture);
            }
        }

        public static string SleepTriggerText {
            get {
                return ResourceManager.GetString("SleepTriggerText", resourceCulture);
            }
        }

        public static string SmoothingText {
            get {
                return ResourceManager.GetString("SmoothingText", resourceCulture);
            }
        }

        public static string SpecifyManufacturerForImportedPidsText {
            get {
                return ResourceManager.GetString("SpecifyManufacturerForImportedPidsText", resourceCulture);
            }
        }

        public static string SpeedPerRPMText {
            get {
                return ResourceManager.GetString("SpeedPerRPMText", resourceCulture);
            }
        }

        public static string SpeedSplitsText {
            get {
                return ResourceManager.GetString("SpeedSplitsText", resourceCulture);
            }
        }

        public static string SpeedText {
            get {
                return ResourceManager.GetString("SpeedText", resourceCulture);
            }
        }

        public static string SquareText {
            get {
                return ResourceManager.GetString("SquareText", resourceCulture);
            }
        }

        public static string StandardDeviationText {
            get {
                return ResourceManager.GetString("StandardDeviationText", resourceCulture);
            }
        }

        public static string StartDownloadText {
            get {
                return ResourceManager.GetString("StartDownloadText", resourceCulture);
            }
        }

        public static string StartingLocationText {
            get {
                return ResourceManager.GetString("StartingLocationText", resourceCulture);
            }
        }

        public static string StartingSpeedText {
            get {
                return ResourceManager.GetString("StartingSpeedText", resourceCulture);
            }
        }

        public static string StartLoggingCaption {
            get {
                return ResourceManager.GetString("StartLoggingCaption", resourceCulture);
            }
        }

        public static string StartOnDashboardPageText {
            get {
                return ResourceManager.GetString("StartOnDashboardPageText", resourceCulture);
            }
        }

        public static string StartOrStopLoggingCaption {
            get {
                return ResourceManager.GetString("StartOrStopLoggingCaption", resourceCulture);
            }
        }

        public static string StartRPMNotLowerThanStopRPMMessage {
            get {
                return ResourceManager.GetString("StartRPMNotLowerThanStopRPMMessage", resourceCulture);
            }
        }

        public static string StartText {
            get {
                return ResourceManager.GetString("StartText", resourceCulture);
            }
        }

        public static string StartTimeText {
            get {
                return ResourceManager.GetString("StartTimeText", resourceCulture);
            }
        }

        public static string StartWithLastConnectedProtocolText {
            get {
                return ResourceManager.GetString("StartWithLastConnectedProtocolText", resourceCulture);
            }
        }

        public static string StateText {
            get {
                return ResourceManager.GetString("StateText", resourceCulture);
            }
        }

        public static string StatsText {
            get {
                return ResourceManager.GetString("StatsText", resourceCulture);
            }
        }

        public static string StatusBarText {
            get {
                return ResourceManager.GetString("StatusBarText", resourceCulture);
            }
        }

        public static string StatusText {
            get {
                return ResourceManager.GetString("StatusText", resourceCulture);
            }
        }

        public static string StopBuggingMeText {
            get {
                return ResourceManager.GetString("StopBuggingMeText", resourceCulture);
            }
        }

        public static string StopLoggingCaption {
            get {
                return ResourceManager.GetString("StopLoggingCaption", resourceCulture);
            }
        }

        public static string StopText {
            get {
                return ResourceManager.GetString("StopText", resourceCulture);
            }
        }

        public static string StopVehicleText {
            get {
                return ResourceManager.GetString("StopVehicleText", resourceCulture);
            }
        }

        public static string StoreDataCaption {
            get {
                return ResourceManager.GetString("StoreDataCaption", resourceCulture);
            }
        }

        public static string StoreDataFailedText {
            get {
                return ResourceManager.GetString("StoreDataFailedText", resourceCulture);
            }
        }

        public static string StoreDataSuccessText {
            get {
                return ResourceManager.GetString("StoreDataSuccessText", resourceCulture);
            }
        }

        public static string StoredCodesDetectedText {
            get {
                return ResourceManager.GetString("StoredCodesDetectedText", resourceCulture);
            }
        }

        public static string StoreText {
            get {
                return ResourceManager.GetString("StoreText", resourceCulture);
            }
        }

        public static string StripChartText {
            get {
                return ResourceManager.GetString("StripChartText", resourceCulture);
            }
        }

        public static string SubtractWithSymbolText {
            get {
                return ResourceManager.GetString("SubtractWithSymbolText", resourceCulture);
            }
        }

        public static string SucceededText {
            get {
                return ResourceManager.GetString("SucceededText", resourceCulture);
            }
        }

        public static string SuccessExclamationCaption {
            get {
                return ResourceManager.GetString("SuccessExclamationCaption", resourceCulture);
            }
        }

        public static string SuggestMinMaxText {
            get {
                return ResourceManager.GetString("SuggestMinMaxText", resourceCulture);
            }
        }

        public static string SummaryText {
            get {
                return ResourceManager.GetString("SummaryText", resourceCulture);
            }
        }

        public static string SupportedByConnectedVehicleText {
            get {
                return ResourceManager.GetString("SupportedByConnectedVehicleText", resourceCulture);
            }
        }

        public static string SupportedPidsFormatString {
            get {
                return ResourceManager.GetString("SupportedPidsFormatString", resourceCulture);
            }
        }

        public static string SupportedPidsOnlyText {
            get {
                return ResourceManager.GetString("SupportedPidsOnlyText", resourceCulture);
            }
        }

        public static string SupportedPidsText {
            get {
                return ResourceManager.GetString("SupportedPidsText", resourceCulture);
            }
        }

        public static string SyncCSVLogFilesText {
            get {
                return ResourceManager.GetString("SyncCSVLogFilesText", resourceCulture);
            }
        }

        public static string SynchronousToPIDFrameText {
            get {
                return ResourceManager.GetString("SynchronousToPIDFrameText", resourceCulture);
            }
        }

        public static string SystemReadyText {
            get {
                return ResourceManager.GetString("SystemReadyText", resourceCulture);
            }
        }

        public static string TamperedLicenseCaption {
            get {
                return ResourceManager.GetString("TamperedLicenseCaption", resourceCulture);
            }
        }

        public static string TamperedLicenseMessage {
            get {
                return ResourceManager.GetString("TamperedLicenseMessage", resourceCulture);
            }
        }

        public static string TapStartToResetForNextRunText {
            get {
                return ResourceManager.GetString("TapStartToResetForNextRunText", resourceCulture);
            }
        }

        public static string TcpIpSettingsText {
            get {
                return ResourceManager.GetString("TcpIpSettingsText", resourceCulture);
            }
        }

        public static string TemperatureText {
            get {
                return ResourceManager.GetString("TemperatureText", resourceCulture);
            }
        }

        public static string TemperatureTextShort {
            get {
                return ResourceManager.GetString("TemperatureTextShort", resourceCulture);
            }
        }

        public static string TestIdText {
            get {
                return ResourceManager.GetString("TestIdText", resourceCulture);
            }
        }
        
        public static string TestNotAvailableText {
            get {
                return ResourceManager.GetString("TestNotAvailableText", resourceCulture);
            }
        }
        
        public static string Mode08TestIdLongText {
            get {
                return ResourceManager.GetString("Mode08TestIdLongText", resourceCulture);
            }
        }
        
        public static string ReadingDataItemText {
            get {
                return ResourceManager.GetString("ReadingDataItemText", resourceCulture);
            }
        }
        
        public static string DefaultReport {
            get {
                return ResourceManager.GetString("DefaultReport", resourceCulture);
            }
        }
        
        public static string HtmlFilesFilter {
            get {
                return ResourceManager.GetString("HtmlFilesFilter", resourceCulture);
            }
        }
        
        public static string DefaultReportExtension {
            get {
                return ResourceManager.GetString("DefaultReportExtension", resourceCulture);
            }
        }
        
        public static string DefaultReportFilter {
            get {
                return ResourceManager.GetString("DefaultReportFilter", resourceCulture);
            }
        }

        public static string TestResultsText {
            get {
                return ResourceManager.GetString("TestResultsText", resourceCulture);
            }
        }

        public static string TestText {
            get {
                return ResourceManager.GetString("TestText", resourceCulture);
            }
        }

        public static string ThankYouCaption {
            get {
                return ResourceManager.GetString("ThankYouCaption", resourceCulture);
            }
        }

        public static string TheFollowingSettingsWereImportedText {
            get {
                return ResourceManager.GetString("TheFollowingSettingsWereImportedText", resourceCulture);
            }
        }

        public static string ThirtyMinutesText {
            get {
                return ResourceManager.GetString("ThirtyMinutesText", resourceCulture);
            }
        }

        public static string ThisDashboardWillBeLinkedWithActiveVehicleText {
            get {
                return ResourceManager.GetString("ThisDashboardWillBeLinkedWithActiveVehicleText", resourceCulture);
            }
        }

        public static string ThisDeviceIsUpToDateText {
            get {
                return ResourceManager.GetString("ThisDeviceIsUpToDateText", resourceCulture);
            }
        }

        public static string ThresholdText {
            get {
                return ResourceManager.GetString("ThresholdText", resourceCulture);
            }
        }

        public static string TimeFormatText {
            get {
                return ResourceManager.GetString("TimeFormatText", resourceCulture);
            }
        }

        public static string TimeoutSecText {
            get {
                return ResourceManager.GetString("TimeoutSecText", resourceCulture);
            }
        }

        public static string TimeoutText {
            get {
                return ResourceManager.GetString("TimeoutText", resourceCulture);
            }
        }

        public static string TimerText {
            get {
                return ResourceManager.GetString("TimerText", resourceCulture);
            }
        }

        public static string TimeText {
            get {
                return ResourceManager.GetString("TimeText", resourceCulture);
            }
        }

        public static string TimeWindowSecondsText {
            get {
                return ResourceManager.GetString("TimeWindowSecondsText", resourceCulture);
            }
        }

        public static string TimeWindowText {
            get {
                return ResourceManager.GetString("TimeWindowText", resourceCulture);
            }
        }

        public static string TimingModeText {
            get {
                return ResourceManager.GetString("TimingModeText", resourceCulture);
            }
        }

        public static string TipText {
            get {
                return ResourceManager.GetString("TipText", resourceCulture);
            }
        }

        public static string ToggleZoomingPanningText {
            get {
                return ResourceManager.GetString("ToggleZoomingPanningText", resourceCulture);
            }
        }

        public static string ToolsText {
            get {
                return ResourceManager.GetString("ToolsText", resourceCulture);
            }
        }

        public static string TopText {
            get {
                return ResourceManager.GetString("TopText", resourceCulture);
            }
        }

        public static string TorqueText {
            get {
                return ResourceManager.GetString("TorqueText", resourceCulture);
            }
        }

        public static string TotalCO2Text {
            get {
                return ResourceManager.GetString("TotalCO2Text", resourceCulture);
            }
        }

        public static string TotalDiameterInchesText {
            get {
                return ResourceManager.GetString("TotalDiameterInchesText", resourceCulture);
            }
        }

        public static string TotalText {
            get {
                return ResourceManager.GetString("TotalText", resourceCulture);
            }
        }

        public static string TouchScreenSizeText {
            get {
                return ResourceManager.GetString("TouchScreenSizeText", resourceCulture);
            }
        }

        public static string TrackingCountersText {
            get {
                return ResourceManager.GetString("TrackingCountersText", resourceCulture);
            }
        }

        public static string TransmissionText {
            get {
                return ResourceManager.GetString("TransmissionText", resourceCulture);
            }
        }

        public static string TransmissionType_Automatic {
            get {
                return ResourceManager.GetString("TransmissionType_Automatic", resourceCulture);
            }
        }

        public static string TransmissionType_Manual {
            get {
                return ResourceManager.GetString("TransmissionType_Manual", resourceCulture);
            }
        }

        public static string TransmissionTypeText {
            get {
                return ResourceManager.GetString("TransmissionTypeText", resourceCulture);
            }
        }

        public static string TriggerAtFixedSampleTimeText {
            get {
                return ResourceManager.GetString("TriggerAtFixedSampleTimeText", resourceCulture);
            }
        }

        public static string TriggerOnGpsFrameText {
            get {
                return ResourceManager.GetString("TriggerOnGpsFrameText", resourceCulture);
            }
        }

        public static string TriggerOnPidFrameText {
            get {
                return ResourceManager.GetString("TriggerOnPidFrameText", resourceCulture);
            }
        }

        public static string TripContinuationCaption {
            get {
                return ResourceManager.GetString("TripContinuationCaption", resourceCulture);
            }
        }

        public static string TripContinuationTimeDescriptionText {
            get {
                return ResourceManager.GetString("TripContinuationTimeDescriptionText", resourceCulture);
            }
        }

        public static string TripNumberFormatString {
            get {
                return ResourceManager.GetString("TripNumberFormatString", resourceCulture);
            }
        }

        public static string TripStatsText {
            get {
                return ResourceManager.GetString("TripStatsText", resourceCulture);
            }
        }

        public static string TripsText {
            get {
                return ResourceManager.GetString("TripsText", resourceCulture);
            }
        }

        public static string TripText {
            get {
                return ResourceManager.GetString("TripText", resourceCulture);
            }
        }

        public static string TroubleCodeInformationText {
            get {
                return ResourceManager.GetString("TroubleCodeInformationText", resourceCulture);
            }
        }

        public static string TroubleCodeReportText {
            get {
                return ResourceManager.GetString("TroubleCodeReportText", resourceCulture);
            }
        }

        public static string TroubleCodesFoundMoreInformationFormatString {
            get {
                return ResourceManager.GetString("TroubleCodesFoundMoreInformationFormatString", resourceCulture);
            }
        }

        public static string TroubleCodesNotRetrievedErrorMessage {
            get {
                return ResourceManager.GetString("TroubleCodesNotRetrievedErrorMessage", resourceCulture);
            }
        }

        public static string TroubleCodesText {
            get {
                return ResourceManager.GetString("TroubleCodesText", resourceCulture);
            }
        }

        public static string TryAgainText {
            get {
                return ResourceManager.GetString("TryAgainText", resourceCulture);
            }
        }

        public static string TryingProtocolText {
            get {
                return ResourceManager.GetString("TryingProtocolText", resourceCulture);
            }
        }

        public static string TryNonOBD2ProtocolsCaption {
            get {
                return ResourceManager.GetString("TryNonOBD2ProtocolsCaption", resourceCulture);
            }
        }

        public static string TryNonOBD2ProtocolsDescriptionText {
            get {
                return ResourceManager.GetString("TryNonOBD2ProtocolsDescriptionText", resourceCulture);
            }
        }

        public static string TwentyMinutesText {
            get {
                return ResourceManager.GetString("TwentyMinutesText", resourceCulture);
            }
        }

        public static string TypeSearchHereText {
            get {
                return ResourceManager.GetString("TypeSearchHereText", resourceCulture);
            }
        }

        public static string TypeText {
            get {
                return ResourceManager.GetString("TypeText", resourceCulture);
            }
        }

        public static string UARTSleepText {
            get {
                return ResourceManager.GetString("UARTSleepText", resourceCulture);
            }
        }

        public static string UARTWakeText {
            get {
                return ResourceManager.GetString("UARTWakeText", resourceCulture);
            }
        }

        public static string UknownRequestErrorMessage {
            get {
                return ResourceManager.GetString("UknownRequestErrorMessage", resourceCulture);
            }
        }

        public static string UnableToDownloadContentFormatString {
            get {
                return ResourceManager.GetString("UnableToDownloadContentFormatString", resourceCulture);
            }
        }

        public static string UnableToLoadExtrasText {
            get {
                return ResourceManager.GetString("UnableToLoadExtrasText", resourceCulture);
            }
        }

        public static string UnableToReadVinDueToEngineRunningWarningFormatString {
            get {
                return ResourceManager.GetString("UnableToReadVinDueToEngineRunningWarningFormatString", resourceCulture);
            }
        }

        public static string UnableToSaveContentFormatString {
            get {
                return ResourceManager.GetString("UnableToSaveContentFormatString", resourceCulture);
            }
        }

        public static string UnableToValidateLicenseCheckConnectionText {
            get {
                return ResourceManager.GetString("UnableToValidateLicenseCheckConnectionText", resourceCulture);
            }
        }

        public static string UnexpectedErrorOccurredText {
            get {
                return ResourceManager.GetString("UnexpectedErrorOccurredText", resourceCulture);
            }
        }

        public static string UnitsText {
            get {
                return ResourceManager.GetString("UnitsText", resourceCulture);
            }
        }

        public static string UnitSystemText {
            get {
                return ResourceManager.GetString("UnitSystemText", resourceCulture);
            }
        }

        public static string UnknownText {
            get {
                return ResourceManager.GetString("UnknownText", resourceCulture);
            }
        }

        public static string UnlinkText {
            get {
                return ResourceManager.GetString("UnlinkText", resourceCulture);
            }
        }

        public static string UnsafeOBDModeWarningPromptText {
            get {
                return ResourceManager.GetString("UnsafeOBDModeWarningPromptText", resourceCulture);
            }
        }

        public static string UnsupportedCommandsSeparateWithCommaExplanationText {
            get {
                return ResourceManager.GetString("UnsupportedCommandsSeparateWithCommaExplanationText", resourceCulture);
            }
        }

        public static string UnsupportedCommandsText {
            get {
                return ResourceManager.GetString("UnsupportedCommandsText", resourceCulture);
            }
        }

        public static string UnsupportedScantoolDetectedText {
            get {
                return ResourceManager.GetString("UnsupportedScantoolDetectedText", resourceCulture);
            }
        }

        public static string UpdateAvailableText {
            get {
                return ResourceManager.GetString("UpdateAvailableText", resourceCulture);
            }
        }

        public static string UpdateBluetoothLEDevicesCaption {
            get {
                return ResourceManager.GetString("UpdateBluetoothLEDevicesCaption", resourceCulture);
            }
        }

        public static string UpdateCheckerCaption {
            get {
                return ResourceManager.GetString("UpdateCheckerCaption", resourceCulture);
            }
        }

        public static string UpdateCheckErrorReason {
            get {
                return ResourceManager.GetString("UpdateCheckErrorReason", resourceCulture);
            }
        }

        public static string UpdateCheckErrorStatus {
            get {
                return ResourceManager.GetString("UpdateCheckErrorStatus", resourceCulture);
            }
        }

        public static string UpdateCheckNewVersionAvailableReason {
            get {
                return ResourceManager.GetString("UpdateCheckNewVersionAvailableReason", resourceCulture);
            }
        }

        public static string UpdateCheckNewVersionAvailableStatus {
            get {
                return ResourceManager.GetString("UpdateCheckNewVersionAvailableStatus", resourceCulture);
            }
        }

        public static string UpdateCheckNoneAvailableReason {
            get {
                return ResourceManager.GetString("UpdateCheckNoneAvailableReason", resourceCulture);
            }
        }

        public static string UpdateCheckNoneAvailableStatus {
            get {
                return ResourceManager.GetString("UpdateCheckNoneAvailableStatus", resourceCulture);
            }
        }

        public static string UpdateRequiredText {
            get {
                return ResourceManager.GetString("UpdateRequiredText", resourceCulture);
            }
        }

        public static string UpdatesText {
            get {
                return ResourceManager.GetString("UpdatesText", resourceCulture);
            }
        }

        public static string UpdateText {
            get {
                return ResourceManager.GetString("UpdateText", resourceCulture);
            }
        }

        public static string UpdateTimeText {
            get {
                return ResourceManager.GetString("UpdateTimeText", resourceCulture);
            }
        }

        public static string UpdateVehicleBuildText {
            get {
                return ResourceManager.GetString("UpdateVehicleBuildText", resourceCulture);
            }
        }

        public static string UpdatingDashboardsEllipsisText {
            get {
                return ResourceManager.GetString("UpdatingDashboardsEllipsisText", resourceCulture);
            }
        }

        public static string UsbDeviceText {
            get {
                return ResourceManager.GetString("UsbDeviceText", resourceCulture);
            }
        }

        public static string USBFTDIDescriptionText {
            get {
                return ResourceManager.GetString("USBFTDIDescriptionText", resourceCulture);
            }
        }

        public static string UsbSettingsText {
            get {
                return ResourceManager.GetString("UsbSettingsText", resourceCulture);
            }
        }

        public static string USBText {
            get {
                return ResourceManager.GetString("USBText", resourceCulture);
            }
        }

        public static string UserDefinedPIDEditorCaption {
            get {
                return ResourceManager.GetString("UserDefinedPIDEditorCaption", resourceCulture);
            }
        }

        public static string UserDefinedPIDsText {
            get {
                return ResourceManager.GetString("UserDefinedPIDsText", resourceCulture);
            }
        }

        public static string UserDefinedPidText {
            get {
                return ResourceManager.GetString("UserDefinedPidText", resourceCulture);
            }
        }

        public static string UserDefinedPIDViewerCaption {
            get {
                return ResourceManager.GetString("UserDefinedPIDViewerCaption", resourceCulture);
            }
        }

        public static string UserDefinedText {
            get {
                return ResourceManager.GetString("UserDefinedText", resourceCulture);
            }
        }

        public static string UserDoesNotLikeThisAppMessage {
            get {
                return ResourceManager.GetString("UserDoesNotLikeThisAppMessage", resourceCulture);
            }
        }

        public static string UserPIDImporterCaption {
            get {
                return ResourceManager.GetString("UserPIDImporterCaption", resourceCulture);
            }
        }

        public static string UseSimpleDashboardManagementDescriptionText {
            get {
                return ResourceManager.GetString("UseSimpleDashboardManagementDescriptionText", resourceCulture);
            }
        }

        public static string UseSimpleDashboardManagementText {
            get {
                return ResourceManager.GetString("UseSimpleDashboardManagementText", resourceCulture);
            }
        }

        public static string UseYourLocationText {
            get {
                return ResourceManager.GetString("UseYourLocationText", resourceCulture);
            }
        }

        public static string ValidVinRequiredToManuallyAddVehicleText {
            get {
                return ResourceManager.GetString("ValidVinRequiredToManuallyAddVehicleText", resourceCulture);
            }
        }

        public static string ValueText {
            get {
                return ResourceManager.GetString("ValueText", resourceCulture);
            }
        }

        public static string VaporPressureText {
            get {
                return ResourceManager.GetString("VaporPressureText", resourceCulture);
            }
        }

        public static string VehicleAlreadyExistsCaption {
            get {
                return ResourceManager.GetString("VehicleAlreadyExistsCaption", resourceCulture);
            }
        }

        public static string VehicleBuildCaption {
            get {
                return ResourceManager.GetString("VehicleBuildCaption", resourceCulture);
            }
        }

        public static string VehicleBuildNotAvailableExplanationText {
            get {
                return ResourceManager.GetString("VehicleBuildNotAvailableExplanationText", resourceCulture);
            }
        }

        public static string VehicleDatabaseInitializingCaption {
            get {
                return ResourceManager.GetString("VehicleDatabaseInitializingCaption", resourceCulture);
            }
        }

        public static string VehicleDatabaseInitializingTryAgainSoonText {
            get {
                return ResourceManager.GetString("VehicleDatabaseInitializingTryAgainSoonText", resourceCulture);
            }
        }

        public static string VehicleEditorCaption {
            get {
                return ResourceManager.GetString("VehicleEditorCaption", resourceCulture);
            }
        }

        public static string VehicleEditorText {
            get {
                return ResourceManager.GetString("VehicleEditorText", resourceCulture);
            }
        }

        public static string VehicleFuelEconomyScaleFactorCaption {
            get {
                return ResourceManager.GetString("VehicleFuelEconomyScaleFactorCaption", resourceCulture);
            }
        }

        public static string VehicleFuelEconomyScaleFactorHelpText {
            get {
                return ResourceManager.GetString("VehicleFuelEconomyScaleFactorHelpText", resourceCulture);
            }
        }

        public static string VehicleIdentificationNumberText {
            get {
                return ResourceManager.GetString("VehicleIdentificationNumberText", resourceCulture);
            }
        }

        public static string VehicleIDText {
            get {
                return ResourceManager.GetString("VehicleIDText", resourceCulture);
            }
        }

        public static string VehicleInformationMode09Text {
            get {
                return ResourceManager.GetString("VehicleInformationMode09Text", resourceCulture);
            }
        }

        public static string VehicleInformationText {
            get {
                return ResourceManager.GetString("VehicleInformationText", resourceCulture);
            }
        }

        public static string VehicleManagerCaption {
            get {
                return ResourceManager.GetString("VehicleManagerCaption", resourceCulture);
            }
        }

        public static string VehicleManagerText {
            get {
                return ResourceManager.GetString("VehicleManagerText", resourceCulture);
            }
        }

        public static string VehicleMustBeSelectedToLoadDiagnosticReportsText {
            get {
                return ResourceManager.GetString("VehicleMustBeSelectedToLoadDiagnosticReportsText", resourceCulture);
            }
        }

        public static string VehicleMustBeSelectedToOpenLogsText {
            get {
                return ResourceManager.GetString("VehicleMustBeSelectedToOpenLogsText", resourceCulture);
            }
        }

        public static string VehicleMustBeSelectedToViewTripStatsText {
            get {
                return ResourceManager.GetString("VehicleMustBeSelectedToViewTripStatsText", resourceCulture);
            }
        }

        public static string VehicleSpeedScaleFactorCaption {
            get {
                return ResourceManager.GetString("VehicleSpeedScaleFactorCaption", resourceCulture);
            }
        }

        public static string VehicleSpeedScaleFactorHelpText {
            get {
                return ResourceManager.GetString("VehicleSpeedScaleFactorHelpText", resourceCulture);
            }
        }

        public static string VehicleText {
            get {
                return ResourceManager.GetString("VehicleText", resourceCulture);
            }
        }

        public static string VehicleWithVinAlreadyExistsInDatabaseText {
            get {
                return ResourceManager.GetString("VehicleWithVinAlreadyExistsInDatabaseText", resourceCulture);
            }
        }

        public static string VendorText {
            get {
                return ResourceManager.GetString("VendorText", resourceCulture);
            }
        }

        public static string VerifyingText {
            get {
                return ResourceManager.GetString("VerifyingText", resourceCulture);
            }
        }

        public static string VerifyText {
            get {
                return ResourceManager.GetString("VerifyText", resourceCulture);
            }
        }

        public static string VersionNowAvailableFormatString {
            get {
                return ResourceManager.GetString("VersionNowAvailableFormatString", resourceCulture);
            }
        }

        public static string VersionText {
            get {
                return ResourceManager.GetString("VersionText", resourceCulture);
            }
        }

        public static string VeryLowText {
            get {
                return ResourceManager.GetString("VeryLowText", resourceCulture);
            }
        }

        public static string ViewNetworksCaption {
            get {
                return ResourceManager.GetString("ViewNetworksCaption", resourceCulture);
            }
        }

        public static string ViewText {
            get {
                return ResourceManager.GetString("ViewText", resourceCulture);
            }
        }

        public static string ViewVirtualDataWithoutConnectingToVehicleText {
            get {
                return ResourceManager.GetString("ViewVirtualDataWithoutConnectingToVehicleText", resourceCulture);
            }
        }

        public static string VINText {
            get {
                return ResourceManager.GetString("VINText", resourceCulture);
            }
        }

        public static string VoltageCaption {
            get {
                return ResourceManager.GetString("VoltageCaption", resourceCulture);
            }
        }

        public static string VoltageVCaption {
            get {
                return ResourceManager.GetString("VoltageVCaption", resourceCulture);
            }
        }

        public static string VolumetricEfficiencyExplanationText {
            get {
                return ResourceManager.GetString("VolumetricEfficiencyExplanationText", resourceCulture);
            }
        }

        public static string VolumetricEfficiencyText {
            get {
                return ResourceManager.GetString("VolumetricEfficiencyText", resourceCulture);
            }
        }

        public static string WaitingOnApprovalMessageText {
            get {
                return ResourceManager.GetString("WaitingOnApprovalMessageText", resourceCulture);
            }
        }

        public static string WaitingOnApprovalTitleText {
            get {
                return ResourceManager.GetString("WaitingOnApprovalTitleText", resourceCulture);
            }
        }

        public static string WaitingToConnectText {
            get {
                return ResourceManager.GetString("WaitingToConnectText", resourceCulture);
            }
        }

        public static string WarningCaption {
            get {
                return ResourceManager.GetString("WarningCaption", resourceCulture);
            }
        }

        public static string WarningsText {
            get {
                return ResourceManager.GetString("WarningsText", resourceCulture);
            }
        }

        public static string WarningText {
            get {
                return ResourceManager.GetString("WarningText", resourceCulture);
            }
        }

        public static string WebBrowserError {
            get {
                return ResourceManager.GetString("WebBrowserError", resourceCulture);
            }
        }

        public static string WeekText {
            get {
                return ResourceManager.GetString("WeekText", resourceCulture);
            }
        }

        public static string WheelsText {
            get {
                return ResourceManager.GetString("WheelsText", resourceCulture);
            }
        }

        public static string WidthMMText {
            get {
                return ResourceManager.GetString("WidthMMText", resourceCulture);
            }
        }

        public static string WidthText {
            get {
                return ResourceManager.GetString("WidthText", resourceCulture);
            }
        }

        public static string WiFiAdapterCaption {
            get {
                return ResourceManager.GetString("WiFiAdapterCaption", resourceCulture);
            }
        }
    }
}
