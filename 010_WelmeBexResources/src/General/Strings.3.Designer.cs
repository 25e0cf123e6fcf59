namespace WelmeBex.Resources.General {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Map Page Will Not Function Without GPS Logging Enabled.
        /// </summary>
        public static string MapPageWillNotFunctionWithoutGPSLoggingWarning {
            get {
                return ResourceManager.GetString("MapPageWillNotFunctionWithoutGPSLoggingWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maps Not Available On Device.
        /// </summary>
        public static string MapsNotAvailableOnDeviceText {
            get {
                return ResourceManager.GetString("MapsNotAvailableOnDeviceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maps.
        /// </summary>
        public static string MapsText {
            get {
                return ResourceManager.GetString("MapsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mass.
        /// </summary>
        public static string MassText {
            get {
                return ResourceManager.GetString("MassText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Color.
        /// </summary>
        public static string MaxColorText {
            get {
                return ResourceManager.GetString("MaxColorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string MaximumText {
            get {
                return ResourceManager.GetString("MaximumText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Power.
        /// </summary>
        public static string MaxPowerText {
            get {
                return ResourceManager.GetString("MaxPowerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Speed.
        /// </summary>
        public static string MaxSpeedText {
            get {
                return ResourceManager.GetString("MaxSpeedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        public static string MaxText {
            get {
                return ResourceManager.GetString("MaxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Torque.
        /// </summary>
        public static string MaxTorqueText {
            get {
                return ResourceManager.GetString("MaxTorqueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Value.
        /// </summary>
        public static string MaxValueText {
            get {
                return ResourceManager.GetString("MaxValueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It may be necessary to configure WiFi settings..
        /// </summary>
        public static string MayBeNecessaryToConfigureWiFiSettingsText {
            get {
                return ResourceManager.GetString("MayBeNecessaryToConfigureWiFiSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mean.
        /// </summary>
        public static string MeanText {
            get {
                return ResourceManager.GetString("MeanText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medium High.
        /// </summary>
        public static string MediumHighText {
            get {
                return ResourceManager.GetString("MediumHighText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medium.
        /// </summary>
        public static string MediumText {
            get {
                return ResourceManager.GetString("MediumText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu.
        /// </summary>
        public static string MenuText {
            get {
                return ResourceManager.GetString("MenuText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Messages.
        /// </summary>
        public static string MessagesText {
            get {
                return ResourceManager.GetString("MessagesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to l/100 km or mpg or mpl.
        /// </summary>
        public static string MetricFuelUnitsText {
            get {
                return ResourceManager.GetString("MetricFuelUnitsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric.
        /// </summary>
        public static string MetricText {
            get {
                return ResourceManager.GetString("MetricText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.
        /// </summary>
        public static string MetricToEnglishOffsetText {
            get {
                return ResourceManager.GetString("MetricToEnglishOffsetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.
        /// </summary>
        public static string MetricToEnglishScaleFactorText {
            get {
                return ResourceManager.GetString("MetricToEnglishScaleFactorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric.
        /// </summary>
        public static string MetricUnitNameText {
            get {
                return ResourceManager.GetString("MetricUnitNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric Units.
        /// </summary>
        public static string MetricUnitsText {
            get {
                return ResourceManager.GetString("MetricUnitsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mid High.
        /// </summary>
        public static string MidHighText {
            get {
                return ResourceManager.GetString("MidHighText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mid Low.
        /// </summary>
        public static string MidLowText {
            get {
                return ResourceManager.GetString("MidLowText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        public static string MILOffText {
            get {
                return ResourceManager.GetString("MILOffText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string MILOnText {
            get {
                return ResourceManager.GetString("MILOnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MIL Status.
        /// </summary>
        public static string MILStatusText {
            get {
                return ResourceManager.GetString("MILStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MIL.
        /// </summary>
        public static string MILText {
            get {
                return ResourceManager.GetString("MILText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Active Time (ms).
        /// </summary>
        public static string MinActiveTimeMsText {
            get {
                return ResourceManager.GetString("MinActiveTimeMsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Color.
        /// </summary>
        public static string MinColorText {
            get {
                return ResourceManager.GetString("MinColorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string MinimumText {
            get {
                return ResourceManager.GetString("MinimumText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Inactive Time (ms).
        /// </summary>
        public static string MinInactiveTimeMsText {
            get {
                return ResourceManager.GetString("MinInactiveTimeMsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min/Max.
        /// </summary>
        public static string MinMaxText {
            get {
                return ResourceManager.GetString("MinMaxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minor Grid.
        /// </summary>
        public static string MinorGridText {
            get {
                return ResourceManager.GetString("MinorGridText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min.
        /// </summary>
        public static string MinText {
            get {
                return ResourceManager.GetString("MinText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Value.
        /// </summary>
        public static string MinValueText {
            get {
                return ResourceManager.GetString("MinValueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A mobile phone will be paired.
        /// </summary>
        public static string MobilePhoneText {
            get {
                return ResourceManager.GetString("MobilePhoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Train Diagnostic Data.
        /// </summary>
        public static string Mode01PowerTrainDiagnosticDataText {
            get {
                return ResourceManager.GetString("Mode01PowerTrainDiagnosticDataText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Freeze Frame.
        /// </summary>
        public static string Mode02FreezeFrameText {
            get {
                return ResourceManager.GetString("Mode02FreezeFrameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oxygen Sensors.
        /// </summary>
        public static string Mode05OxygenSensorsText {
            get {
                return ResourceManager.GetString("Mode05OxygenSensorsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Board Monitoring.
        /// </summary>
        public static string Mode06OnBoardMonitoringText {
            get {
                return ResourceManager.GetString("Mode06OnBoardMonitoringText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode 06.
        /// </summary>
        public static string Mode06Text {
            get {
                return ResourceManager.GetString("Mode06Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Board Tests.
        /// </summary>
        public static string Mode08LongDescriptionText {
            get {
                return ResourceManager.GetString("Mode08LongDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Board Tests.
        /// </summary>
        public static string Mode08OnBoardTestsText {
            get {
                return ResourceManager.GetString("Mode08OnBoardTestsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Board Tests results are NOT available on Mode 6 only protocols..
        /// </summary>
        public static string Mode08Warning {
            get {
                return ResourceManager.GetString("Mode08Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode 09.
        /// </summary>
        public static string Mode09Text {
            get {
                return ResourceManager.GetString("Mode09Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle Information.
        /// </summary>
        public static string Mode09VehicleInformationText {
            get {
                return ResourceManager.GetString("Mode09VehicleInformationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        public static string ModelText {
            get {
                return ResourceManager.GetString("ModelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module has not been scanned yet. Please select option to Scan Network..
        /// </summary>
        public static string ModuleHasNotBeenScannedText {
            get {
                return ResourceManager.GetString("ModuleHasNotBeenScannedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module {0} is in use..
        /// </summary>
        public static string ModuleHeaderText {
            get {
                return ResourceManager.GetString("ModuleHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module.
        /// </summary>
        public static string ModuleText {
            get {
                return ResourceManager.GetString("ModuleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitored PIDs.
        /// </summary>
        public static string MonitoredPidsText {
            get {
                return ResourceManager.GetString("MonitoredPidsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor status information is not available from the adapter, select a different protocol.
        /// </summary>
        public static string MonitorStatusNotAvailableErrorMessage {
            get {
                return ResourceManager.GetString("MonitorStatusNotAvailableErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MIL is the &apos;Check Engine&apos; light..
        /// </summary>
        public static string MonitorStatusReportText {
            get {
                return ResourceManager.GetString("MonitorStatusReportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor Tests.
        /// </summary>
        public static string MonitorsText {
            get {
                return ResourceManager.GetString("MonitorsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Board Monitoring Tests.
        /// </summary>
        public static string MonitorTestsText {
            get {
                return ResourceManager.GetString("MonitorTestsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor.
        /// </summary>
        public static string MonitorText {
            get {
                return ResourceManager.GetString("MonitorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string MonthText {
            get {
                return ResourceManager.GetString("MonthText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More accurate vehicle selection is available with a more recent build of the Online Databases. Contact your dealer to purchase your content updates.{0}.
        /// </summary>
        public static string MoreAccurateVehicleBuildFormatText {
            get {
                return ResourceManager.GetString("MoreAccurateVehicleBuildFormatText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move.
        /// </summary>
        public static string MoveText {
            get {
                return ResourceManager.GetString("MoveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An MSCAN Adapter is required to connect to MSCAN Network..
        /// </summary>
        public static string MSCANAdapterRequiredToConnectToMSCANNetworkText {
            get {
                return ResourceManager.GetString("MSCANAdapterRequiredToConnectToMSCANNetworkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple(X).
        /// </summary>
        public static string MultipleWithSymbolText {
            get {
                return ResourceManager.GetString("MultipleWithSymbolText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must disconnect from your OBDLink LX to download online content. Select Continue to take the scan tool offline..
        /// </summary>
        public static string MustDisconnectBeforeDownloadContentForProductText {
            get {
                return ResourceManager.GetString("MustDisconnectBeforeDownloadContentForProductText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The scan tool must be power cycled to take effect.
        /// </summary>
        public static string MustPowerCycleScanToolToTakeEffectWarning {
            get {
                return ResourceManager.GetString("MustPowerCycleScanToolToTakeEffectWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My vehicle make is not listed. Choose This option to enter a custom make externally and continue with vehicle selection..
        /// </summary>
        public static string MyVehicleMakeIsNotListedText {
            get {
                return ResourceManager.GetString("MyVehicleMakeIsNotListedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My vehicle model is not listed. Choose This option to enter a custom model externally and continue with vehicle selection..
        /// </summary>
        public static string MyVehicleModelIsNotListedText {
            get {
                return ResourceManager.GetString("MyVehicleModelIsNotListedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My vehicle option is not listed. Choose This option to enter a custom option externally and continue with vehicle selection..
        /// </summary>
        public static string MyVehicleOptionIsNotListedText {
            get {
                return ResourceManager.GetString("MyVehicleOptionIsNotListedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My vehicle year is not listed. Choose This option to enter a custom year externally and continue with vehicle selection..
        /// </summary>
        public static string MyVehicleYearIsNotListedText {
            get {
                return ResourceManager.GetString("MyVehicleYearIsNotListedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID Name.
        /// </summary>
        public static string NameText {
            get {
                return ResourceManager.GetString("NameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Scan.
        /// </summary>
        public static string NetworkScanCaption {
            get {
                return ResourceManager.GetString("NetworkScanCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The network scan was completed but no modules were found. Check Settings and try again..
        /// </summary>
        public static string NetworkScanCompletedNoModulesDetectedCheckSettingsTryAgainText {
            get {
                return ResourceManager.GetString("NetworkScanCompletedNoModulesDetectedCheckSettingsTryAgainText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network scan completed, press OK to connect..
        /// </summary>
        public static string NetworkScanCompletedPressOKToConnectText {
            get {
                return ResourceManager.GetString("NetworkScanCompletedPressOKToConnectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network scan could not be completed. Please turn ignition OFF and then back ON.
        ///Press OK to try again..
        /// </summary>
        public static string NetworkScanFailedTryAgainText {
            get {
                return ResourceManager.GetString("NetworkScanFailedTryAgainText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A network scan is required for this vehicle. Press {0} to perform scan now..
        /// </summary>
        public static string NetworkScanRequiredPerformScanNowPromptFormatString {
            get {
                return ResourceManager.GetString("NetworkScanRequiredPerformScanNowPromptFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network.
        /// </summary>
        public static string NetworkText {
            get {
                return ResourceManager.GetString("NetworkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string NewText {
            get {
                return ResourceManager.GetString("NewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A new vehicle has been connected. Choose &apos;Select New Vehicle&apos; from the &apos;OBD&apos; menu to copy settings&apos;.
        /// </summary>
        public static string NewVehicleConnectedText {
            get {
                return ResourceManager.GetString("NewVehicleConnectedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next-&gt;.
        /// </summary>
        public static string NextArrowText {
            get {
                return ResourceManager.GetString("NextArrowText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night Start.
        /// </summary>
        public static string NightStartText {
            get {
                return ResourceManager.GetString("NightStartText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night.
        /// </summary>
        public static string NightText {
            get {
                return ResourceManager.GetString("NightText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No add-ons loaded. Please check your internet connection, and restart the OBDwiz &amp; Torque app..
        /// </summary>
        public static string NoAddOnsLoadedCheckInternetText {
            get {
                return ResourceManager.GetString("NoAddOnsLoadedCheckInternetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No dashboards were found for the active vehicle. Load the factory dashboard?.
        /// </summary>
        public static string NoDashboardsForActiveVehicleLoadDefaultDashboardsText {
            get {
                return ResourceManager.GetString("NoDashboardsForActiveVehicleLoadDefaultDashboardsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No dashboards were found on your Device. Load the default dashboard?.
        /// </summary>
        public static string NoDashboardsLoadDefaultDashboardsText {
            get {
                return ResourceManager.GetString("NoDashboardsLoadDefaultDashboardsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data received.
        /// </summary>
        public static string NoDataReceivedText {
            get {
                return ResourceManager.GetString("NoDataReceivedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Device Found.
        /// </summary>
        public static string NoDeviceFoundText {
            get {
                return ResourceManager.GetString("NoDeviceFoundText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No device.
        /// </summary>
        public static string NoDeviceText {
            get {
                return ResourceManager.GetString("NoDeviceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Extras Available.
        /// </summary>
        public static string NoExtrasAvailableTitleText {
            get {
                return ResourceManager.GetString("NoExtrasAvailableTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No freeze frame data available on the connected vehicle.
        /// </summary>
        public static string NoFreezeFrameDataAvailableText {
            get {
                return ResourceManager.GetString("NoFreezeFrameDataAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Historical Trouble Codes Available.
        /// </summary>
        public static string NoHistoricalTroubleCodesAvailableMessage {
            get {
                return ResourceManager.GetString("NoHistoricalTroubleCodesAvailableMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No log files found for the active vehicle..
        /// </summary>
        public static string NoLogFilesForActiveVehicleText {
            get {
                return ResourceManager.GetString("NoLogFilesForActiveVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No log items are configured. Select menu option Live Data-&gt;Setup to configure PIDs to log..
        /// </summary>
        public static string NoLogItemsConfiguredWarning {
            get {
                return ResourceManager.GetString("NoLogItemsConfiguredWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-Continuous.
        /// </summary>
        public static string NonContinuousText {
            get {
                return ResourceManager.GetString("NonContinuousText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string NoneText {
            get {
                return ResourceManager.GetString("NoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No paired Bluetooth adapters found. Tap &apos;Menu -&gt; Select Adapter&apos; to scan for available OBD-II Adapters..
        /// </summary>
        public static string NoPairedBluetoothAdaptersAndroidWarning {
            get {
                return ResourceManager.GetString("NoPairedBluetoothAdaptersAndroidWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No products available for purchase..
        /// </summary>
        public static string NoProductsAvailableForPurchaseMessageText {
            get {
                return ResourceManager.GetString("NoProductsAvailableForPurchaseMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No quarter mile results to share for this vehicle. If shareable results do exist, please update to the latest Online Database content..
        /// </summary>
        public static string NoQuarterMileResultsToShareForThisVehicleText {
            get {
                return ResourceManager.GetString("NoQuarterMileResultsToShareForThisVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No quarter mile results to share..
        /// </summary>
        public static string NoQuarterMileResultsToShareText {
            get {
                return ResourceManager.GetString("NoQuarterMileResultsToShareText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Stored Diagnostic Reports..
        /// </summary>
        public static string NoStoredDiagnosticReportsText {
            get {
                return ResourceManager.GetString("NoStoredDiagnosticReportsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization not registered for Online Database updates. Please contact distributor.
        /// </summary>
        public static string NotAuthorizedMessageAndResolutionText {
            get {
                return ResourceManager.GetString("NotAuthorizedMessageAndResolutionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authorization Error.
        /// </summary>
        public static string NotAuththorizedTitleText {
            get {
                return ResourceManager.GetString("NotAuththorizedTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Available.
        /// </summary>
        public static string NotAvailableText {
            get {
                return ResourceManager.GetString("NotAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not connected to an OBD-II adapter..
        /// </summary>
        public static string NotConnectedMessage {
            get {
                return ResourceManager.GetString("NotConnectedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Connected.
        /// </summary>
        public static string NotConnectedText {
            get {
                return ResourceManager.GetString("NotConnectedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notes.
        /// </summary>
        public static string NotesText {
            get {
                return ResourceManager.GetString("NotesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string NoText {
            get {
                return ResourceManager.GetString("NoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Thanks.
        /// </summary>
        public static string NoThanksText {
            get {
                return ResourceManager.GetString("NoThanksText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Now.
        /// </summary>
        public static string NotNowText {
            get {
                return ResourceManager.GetString("NotNowText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Trouble Codes Available.
        /// </summary>
        public static string NoTroubleCodesAvailableMessage {
            get {
                return ResourceManager.GetString("NoTroubleCodesAvailableMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No trouble codes were detected or feature is not supported by connected OBD-II adapter..
        /// </summary>
        public static string NoTroubleCodesDetectedOrFeatureNotSupportedByConnectedAdapterText {
            get {
                return ResourceManager.GetString("NoTroubleCodesDetectedOrFeatureNotSupportedByConnectedAdapterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Trouble Codes Received.
        /// </summary>
        public static string NoTroubleCodesText {
            get {
                return ResourceManager.GetString("NoTroubleCodesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This application only supports official hardware..
        /// </summary>
        public static string NotScanToolNetHardwareMessage {
            get {
                return ResourceManager.GetString("NotScanToolNetHardwareMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not supported by connected vehicle.
        /// </summary>
        public static string NotSupportedByConnectedVehicleText {
            get {
                return ResourceManager.GetString("NotSupportedByConnectedVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Supported.
        /// </summary>
        public static string NotSupportedText {
            get {
                return ResourceManager.GetString("NotSupportedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No vehicles available in the OBD2 database..
        /// </summary>
        public static string NoVehiclesInDatabaseErrorText {
            get {
                return ResourceManager.GetString("NoVehiclesInDatabaseErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Decimals.
        /// </summary>
        public static string NumberOfDecimalsText {
            get {
                return ResourceManager.GetString("NumberOfDecimalsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Gears.
        /// </summary>
        public static string NumberOfGearsText {
            get {
                return ResourceManager.GetString("NumberOfGearsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Labels.
        /// </summary>
        public static string NumberOfLabelsCaption {
            get {
                return ResourceManager.GetString("NumberOfLabelsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Rate (PIDs/s).
        /// </summary>
        public static string NumberOfSamplesText {
            get {
                return ResourceManager.GetString("NumberOfSamplesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Num Stored codes.
        /// </summary>
        public static string NumberOfStoredCodesText {
            get {
                return ResourceManager.GetString("NumberOfStoredCodesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Parameters.
        /// </summary>
        public static string NumberOfSupportedParametersFormatString {
            get {
                return ResourceManager.GetString("NumberOfSupportedParametersFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # of trouble codes.
        /// </summary>
        public static string NumberOfTroubleCodesText {
            get {
                return ResourceManager.GetString("NumberOfTroubleCodesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Num Cols.
        /// </summary>
        public static string NumColsText {
            get {
                return ResourceManager.GetString("NumColsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric SAE Pids.
        /// </summary>
        public static string NumericSAEPidsText {
            get {
                return ResourceManager.GetString("NumericSAEPidsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Num Incomplete Tests.
        /// </summary>
        public static string NumIncompleteTestExceedMaxText {
            get {
                return ResourceManager.GetString("NumIncompleteTestExceedMaxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Num Rows.
        /// </summary>
        public static string NumRowsText {
            get {
                return ResourceManager.GetString("NumRowsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O2 Sensors.
        /// </summary>
        public static string O2SensorsText {
            get {
                return ResourceManager.GetString("O2SensorsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OBD-II Protocol.
        /// </summary>
        public static string OBD2ProtocolText {
            get {
                return ResourceManager.GetString("OBD2ProtocolText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OBD-II Information.
        /// </summary>
        public static string OBDInformationText {
            get {
                return ResourceManager.GetString("OBDInformationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can OBDLink™ send configuration information to the manufacturer? You may opt out at any time under settings..
        /// </summary>
        public static string OBDLinkRegistrationConsentMobileText {
            get {
                return ResourceManager.GetString("OBDLinkRegistrationConsentMobileText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can OBDwiz send configuration information to the manufacturer? You may opt out at any time under settings..
        /// </summary>
        public static string OBDLinkRegistrationConsentWindowsText {
            get {
                return ResourceManager.GetString("OBDLinkRegistrationConsentWindowsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OBD Mode.
        /// </summary>
        public static string OBDModeText {
            get {
                return ResourceManager.GetString("OBDModeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OBD Module.
        /// </summary>
        public static string OBDModuleText {
            get {
                return ResourceManager.GetString("OBDModuleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OBD Standard.
        /// </summary>
        public static string OBDStandardText {
            get {
                return ResourceManager.GetString("OBDStandardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ADB license key is located under Settings &lt; Advanced Settings.
        /// </summary>
        public static string OBDwizLicenseLocationText {
            get {
                return ResourceManager.GetString("OBDwizLicenseLocationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset.
        /// </summary>
        public static string OffsetText {
            get {
                return ResourceManager.GetString("OffsetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        public static string OffText {
            get {
                return ResourceManager.GetString("OffText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string OKText {
            get {
                return ResourceManager.GetString("OKText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Board Monitoring data not available.
        /// </summary>
        public static string OnBoardMonitoringDataNotAvailableText {
            get {
                return ResourceManager.GetString("OnBoardMonitoringDataNotAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On Board Monitoring Mode 06.
        /// </summary>
        public static string OnBoardMonitoringMode06Text {
            get {
                return ResourceManager.GetString("OnBoardMonitoringMode06Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Board Monitoring.
        /// </summary>
        public static string OnBoardMonitoringText {
            get {
                return ResourceManager.GetString("OnBoardMonitoringText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-Board Tests.
        /// </summary>
        public static string OnBoardTestsText {
            get {
                return ResourceManager.GetString("OnBoardTestsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online Lookup.
        /// </summary>
        public static string OnlineLookupText {
            get {
                return ResourceManager.GetString("OnlineLookupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online Resources.
        /// </summary>
        public static string OnlineResourcesText {
            get {
                return ResourceManager.GetString("OnlineResourcesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string OnText {
            get {
                return ResourceManager.GetString("OnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open CSV File....
        /// </summary>
        public static string OpenCsvFileText {
            get {
                return ResourceManager.GetString("OpenCsvFileText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open in Maps.
        /// </summary>
        public static string OpenInMapsText {
            get {
                return ResourceManager.GetString("OpenInMapsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string OpenText {
            get {
                return ResourceManager.GetString("OpenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open WiFi Settings.
        /// </summary>
        public static string OpenWiFiSettingsCaption {
            get {
                return ResourceManager.GetString("OpenWiFiSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation.
        /// </summary>
        public static string OperationText {
            get {
                return ResourceManager.GetString("OperationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        public static string OptionsText {
            get {
                return ResourceManager.GetString("OptionsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option.
        /// </summary>
        public static string OptionText {
            get {
                return ResourceManager.GetString("OptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other.
        /// </summary>
        public static string OtherText {
            get {
                return ResourceManager.GetString("OtherText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Over Speed.
        /// </summary>
        public static string OverSpeedText {
            get {
                return ResourceManager.GetString("OverSpeedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite Existing Dashboards..
        /// </summary>
        public static string OverwriteExistingDashboardsCaption {
            get {
                return ResourceManager.GetString("OverwriteExistingDashboardsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to overwrite any existing PIDs with the same PID number?.
        /// </summary>
        public static string OverwriteExistingUserDefinedPIDMessage {
            get {
                return ResourceManager.GetString("OverwriteExistingUserDefinedPIDMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite Existing Settings?.
        /// </summary>
        public static string OverwriteExistingUserDefinedPIDsCaption {
            get {
                return ResourceManager.GetString("OverwriteExistingUserDefinedPIDsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite?.
        /// </summary>
        public static string OverwriteQuestion {
            get {
                return ResourceManager.GetString("OverwriteQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Owner Information.
        /// </summary>
        public static string OwnerInformationText {
            get {
                return ResourceManager.GetString("OwnerInformationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oxygen Sensor Data Not Available. Try using the switch CAN 250 protocol.
        /// </summary>
        public static string OxygenSensorDataNotAvailableCANProtocolText {
            get {
                return ResourceManager.GetString("OxygenSensorDataNotAvailableCANProtocolText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oxygen Sensor Data Not Available. Try using the ISO 15765 CAN 250 protocol.
        /// </summary>
        public static string OxygenSensorDataNotAvailableText {
            get {
                return ResourceManager.GetString("OxygenSensorDataNotAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oxygen Sensor Diagram.
        /// </summary>
        public static string OxygenSensorDiagramCaption {
            get {
                return ResourceManager.GetString("OxygenSensorDiagramCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oxygen Sensors Mode 05.
        /// </summary>
        public static string OxygenSensorsMode05Text {
            get {
                return ResourceManager.GetString("OxygenSensorsMode05Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oxygen Sensors.
        /// </summary>
        public static string OxygenSensorsText {
            get {
                return ResourceManager.GetString("OxygenSensorsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pair.
        /// </summary>
        public static string PairText {
            get {
                return ResourceManager.GetString("PairText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pan.
        /// </summary>
        public static string PanText {
            get {
                return ResourceManager.GetString("PanText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pass.
        /// </summary>
        public static string PassText {
            get {
                return ResourceManager.GetString("PassText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pause Polling.
        /// </summary>
        public static string PausePollingText {
            get {
                return ResourceManager.GetString("PausePollingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pause.
        /// </summary>
        public static string PauseText {
            get {
                return ResourceManager.GetString("PauseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Purchase in Progress for {0}.
        /// </summary>
        public static string PendingPurchaseMessageFormatString {
            get {
                return ResourceManager.GetString("PendingPurchaseMessageFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Purchase In Progress.
        /// </summary>
        public static string PendingPurchaseMessageGenericText {
            get {
                return ResourceManager.GetString("PendingPurchaseMessageGenericText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Purchase Pending.
        /// </summary>
        public static string PendingPurchaseText {
            get {
                return ResourceManager.GetString("PendingPurchaseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        public static string PendingText {
            get {
                return ResourceManager.GetString("PendingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performance.
        /// </summary>
        public static string PerformanceText {
            get {
                return ResourceManager.GetString("PerformanceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0-{0} - {1}mph, 0-{0} - {2}kph, {1} - {3}mph, {2} - {4}kph.
        /// </summary>
        public static string PerformanceTimeFormatString {
            get {
                return ResourceManager.GetString("PerformanceTimeFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0-60 - XX.Xs, 0-100 - XX.Xs, 60 - 100mph XX.Xs, 100 - 60mph XX.Xs.
        /// </summary>
        public static string PerformanceTimePlaceholderText {
            get {
                return ResourceManager.GetString("PerformanceTimePlaceholderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This area of the application is under development. It is not supposed to work yet. Please Wait for a official release..
        /// </summary>
        public static string PerformanceWarningMessageText {
            get {
                return ResourceManager.GetString("PerformanceWarningMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performing network scan, please wait..
        /// </summary>
        public static string PerformingNetworkScanText {
            get {
                return ResourceManager.GetString("PerformingNetworkScanText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID Inspector.
        /// </summary>
        public static string PIDInspectorText {
            get {
                return ResourceManager.GetString("PIDInspectorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID Monitor.
        /// </summary>
        public static string PidMonitorText {
            get {
                return ResourceManager.GetString("PidMonitorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID is not numeric..
        /// </summary>
        public static string PIDNotNumericText {
            get {
                return ResourceManager.GetString("PIDNotNumericText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID Number.
        /// </summary>
        public static string PidNumberText {
            get {
                return ResourceManager.GetString("PidNumberText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID Plugins.
        /// </summary>
        public static string PidPluginsText {
            get {
                return ResourceManager.GetString("PidPluginsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID Selector.
        /// </summary>
        public static string PIDSelectorText {
            get {
                return ResourceManager.GetString("PIDSelectorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID Setup.
        /// </summary>
        public static string PidSetupText {
            get {
                return ResourceManager.GetString("PidSetupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Data Snapshot.
        /// </summary>
        public static string PIDSnapshotText {
            get {
                return ResourceManager.GetString("PIDSnapshotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIDs Per Seconds.
        /// </summary>
        public static string PidsPerSecondsText {
            get {
                return ResourceManager.GetString("PidsPerSecondsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID.
        /// </summary>
        public static string PidText {
            get {
                return ResourceManager.GetString("PidText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID values available. Tap Menu -&gt; See List of Supported PIDs for more Information.
        /// </summary>
        public static string PIDValuesAvailableMoreInformationFormatString {
            get {
                return ResourceManager.GetString("PIDValuesAvailableMoreInformationFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PID values.
        /// </summary>
        public static string PidValuesText {
            get {
                return ResourceManager.GetString("PidValuesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pitch.
        /// </summary>
        public static string PitchText {
            get {
                return ResourceManager.GetString("PitchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play File.
        /// </summary>
        public static string PlayFileText {
            get {
                return ResourceManager.GetString("PlayFileText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Playing back log Data.
        /// </summary>
        public static string PlayingBackDataText {
            get {
                return ResourceManager.GetString("PlayingBackDataText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play.
        /// </summary>
        public static string PlayText {
            get {
                return ResourceManager.GetString("PlayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Confirm.
        /// </summary>
        public static string PleaseConfirmCaption {
            get {
                return ResourceManager.GetString("PleaseConfirmCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Describe The Problem You Are Having.
        /// </summary>
        public static string PleaseDescribeTheProblemYouAreHavingText {
            get {
                return ResourceManager.GetString("PleaseDescribeTheProblemYouAreHavingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a value for the finishing speed..
        /// </summary>
        public static string PleaseEnterValueForFinishingSpeedText {
            get {
                return ResourceManager.GetString("PleaseEnterValueForFinishingSpeedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a value for the starting speed..
        /// </summary>
        public static string PleaseEnterValueForStartingSpeedText {
            get {
                return ResourceManager.GetString("PleaseEnterValueForStartingSpeedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter vehicle make..
        /// </summary>
        public static string PleaseEnterVehicleMakeText {
            get {
                return ResourceManager.GetString("PleaseEnterVehicleMakeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter vehicle model..
        /// </summary>
        public static string PleaseEnterVehicleModelText {
            get {
                return ResourceManager.GetString("PleaseEnterVehicleModelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter vehicle option..
        /// </summary>
        public static string PleaseEnterVehicleOptionText {
            get {
                return ResourceManager.GetString("PleaseEnterVehicleOptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter vehicle year..
        /// </summary>
        public static string PleaseEnterVehicleYearText {
            get {
                return ResourceManager.GetString("PleaseEnterVehicleYearText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select an ECU.
        /// </summary>
        public static string PleaseSelectAnEcuText {
            get {
                return ResourceManager.GetString("PleaseSelectAnEcuText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please See Communication Type &amp; Addition Settings Section of Help (F1).
        /// </summary>
        public static string PleaseSelectCommunicationTypeAdditionSettingsText {
            get {
                return ResourceManager.GetString("PleaseSelectCommunicationTypeAdditionSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please turn ignition on and off to reset. Then try the following options:
        ///
        ///1. Select the correct OBD port on your OBDLink adapter using the switch at the bottom of the OBDLink.
        ///2. Check ignition is turned on and not in accessory mode.
        ///3. Repeat to try different protocols to attempt connecting to your vehicle.
        ///4. Perform system diagnostics to determine if the adapter is functioning properly. System Diagno [rest of string was truncated]&quot;;.
        /// </summary>
        public static string PleaseTryTheFollowingMessage {
            get {
                return ResourceManager.GetString("PleaseTryTheFollowingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Wait.
        /// </summary>
        public static string PleaseWaitText {
            get {
                return ResourceManager.GetString("PleaseWaitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait while Extras load or open internet connection to download new Extras.
        /// </summary>
        public static string PleaseWaitWhileExtrasLoadText {
            get {
                return ResourceManager.GetString("PleaseWaitWhileExtrasLoadText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plot Color.
        /// </summary>
        public static string PlotColorText {
            get {
                return ResourceManager.GetString("PlotColorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plot Configuration.
        /// </summary>
        public static string PlotConfigurationCaption {
            get {
                return ResourceManager.GetString("PlotConfigurationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin Manager.
        /// </summary>
        public static string PluginManagerText {
            get {
                return ResourceManager.GetString("PluginManagerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin PIDs.
        /// </summary>
        public static string PluginPidsText {
            get {
                return ResourceManager.GetString("PluginPidsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin.
        /// </summary>
        public static string PluginText {
            get {
                return ResourceManager.GetString("PluginText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plug the adapter into the OBD-II port and turn the ignition on..
        /// </summary>
        public static string PlusAdapterIntoOBD2PortAndTurnIgnitionOnText {
            get {
                return ResourceManager.GetString("PlusAdapterIntoOBD2PortAndTurnIgnitionOnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polarity.
        /// </summary>
        public static string PolarityText {
            get {
                return ResourceManager.GetString("PolarityText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polling Enabled.
        /// </summary>
        public static string PollingEnabledText {
            get {
                return ResourceManager.GetString("PollingEnabledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The port is already in use by another OBD application. Please select a different port..
        /// </summary>
        public static string PortInUseText {
            get {
                return ResourceManager.GetString("PortInUseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        public static string PortText {
            get {
                return ResourceManager.GetString("PortText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Vehicles Found. Please select car from below..
        /// </summary>
        public static string PossibleVehicleSelectorCaptionFormatText {
            get {
                return ResourceManager.GetString("PossibleVehicleSelectorCaptionFormatText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Vehicles Found. Please select car from below or retry VIN DTC Request..
        /// </summary>
        public static string PossibleVehicleSelectorWithVinRetryCaptionFormatText {
            get {
                return ResourceManager.GetString("PossibleVehicleSelectorWithVinRetryCaptionFormatText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Save Mode.
        /// </summary>
        public static string PowerSaveModeText {
            get {
                return ResourceManager.GetString("PowerSaveModeText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Power Save Settings.
        /// </summary>
        public static string PowerSaveSettingsText {
            get {
                return ResourceManager.GetString("PowerSaveSettingsText", resourceCulture);
            }
        }
    }
}
