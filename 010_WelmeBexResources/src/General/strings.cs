#pragma warning disable 1591

namespace WelmeBex.Resources.General {
    
    
    public partial class Strings {

        /// <summary>
        /// Members are ordered by key alphabetically without regard to case, from
        /// ConnectNewAdapterCaption here to ExtrasText at the end. Placing a new property by that
        /// order keeps duplicates easy to spot. Two properties with the same name would not
        /// compile, but two different names could still carry the same key literal and return
        /// identical text.
        /// </summary>
        public static string ConnectNewAdapterCaption {
            get {
                // The key is a plain string literal that the compiler does not link to the
                // property name. Renaming ConnectNewAdapterCaption without editing this string
                // would leave the getter asking for the old key, and renaming only the string
                // would change which entry the property reads.
                return ResourceManager.GetString("ConnectNewAdapterCaption", resourceCulture);
            }
        }
        
        public static string ConnectOnStartupText {
            get {
                return ResourceManager.GetString("ConnectOnStartupText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConnectSilentlyText, ConnectOnStartupText and ConnectText read three different entries.
        /// The lookup uses the whole key, not a shared prefix, so choosing one in place of another
        /// yields different text. ConnectSilentlyText sorts before ConnectText because s comes
        /// before t after the common "Connect".
        /// </summary>
        public static string ConnectSilentlyText {
            get {
                return ResourceManager.GetString("ConnectSilentlyText", resourceCulture);
            }
        }
        
        public static string ConnectText {
            // The getter is static, so no instance is needed. Every reader in the program gets the
            // text for whatever resourceCulture holds at that moment, not a choice made by the
            // caller at this point.
            get {
                return ResourceManager.GetString("ConnectText", resourceCulture);
            }
        }
        
        public static string ConnectToNewVehicleCaption {
            get {
                return ResourceManager.GetString("ConnectToNewVehicleCaption", resourceCulture);
            }
        }
        
        public static string ConsoleText {
            get {
                return ResourceManager.GetString("ConsoleText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConstantText and ConsoleText differ by only a few letters. The literal in the getter,
        /// not the property name, decides which entry is read, so comparing the literal with the
        /// name is the quickest way to confirm the binding.
        /// </summary>
        public static string ConstantText {
            get {
                return ResourceManager.GetString("ConstantText", resourceCulture);
            }
        }
        
        public static string ContactSupportCaption {
            get {
                return ResourceManager.GetString("ContactSupportCaption", resourceCulture);
            }
        }
        
        public static string ContentsText {
            get {
                return ResourceManager.GetString("ContentsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property is read-only and has no backing field. Changing this wording means editing
        /// the resource entry stored under ContinueAndCancelDownloadQuestionText, since nothing in
        /// the getter can supply or override the returned text.
        /// </summary>
        public static string ContinueAndCancelDownloadQuestionText {
            get {
                return ResourceManager.GetString("ContinueAndCancelDownloadQuestionText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The full literal must match the resource entry character for character, and it is long.
        /// It sorts after ContinueAndCancelDownloadQuestionText because d follows A once case is
        /// ignored. It starts like ContinueText and ContinuousText, but all three are unrelated
        /// entries.
        /// </summary>
        public static string ContinuedProblemValidatingPreviousPurchasesMessageText {
            get {
                return ResourceManager.GetString("ContinuedProblemValidatingPreviousPurchasesMessageText", resourceCulture);
            }
        }
        
        public static string ContinueText {
            get {
                return ResourceManager.GetString("ContinueText", resourceCulture);
            }
        }
        
        public static string ContinuousText {
            // Each read goes back to GetString; nothing is cached here. A caller reading
            // ContinuousText inside a loop repeats the lookup every time, and a change to
            // resourceCulture between reads shows up on the next read.
            get {
                return ResourceManager.GetString("ContinuousText", resourceCulture);
            }
        }
        
        public static string ControlsText {
            get {
                return ResourceManager.GetString("ControlsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// CopyAndLinkDashboardsText, CopyDashboardText and
        /// CopyLinkDashboardsOtherVehicleToApplyToActiveVehicleText are three separate lookups.
        /// They sort in that order because, after "Copy", the letters A, D and L compare in that
        /// sequence without case.
        /// </summary>
        public static string CopyAndLinkDashboardsText {
            get {
                return ResourceManager.GetString("CopyAndLinkDashboardsText", resourceCulture);
            }
        }
        
        public static string CopyDashboardText {
            get {
                return ResourceManager.GetString("CopyDashboardText", resourceCulture);
            }
        }
        
        public static string CopyLinkDashboardsOtherVehicleToApplyToActiveVehicleText {
            get {
                return ResourceManager.GetString("CopyLinkDashboardsOtherVehicleToApplyToActiveVehicleText", resourceCulture);
            }
        }
        
        public static string CopyrightText {
            get {
                return ResourceManager.GetString("CopyrightText", resourceCulture);
            }
        }
        
        public static string CopyText {
            get {
                return ResourceManager.GetString("CopyText", resourceCulture);
            }
        }
        
        public static string CounterText {
            get {
                return ResourceManager.GetString("CounterText", resourceCulture);
            }
        }
        
        /// <summary>
        /// CountyText follows CounterText because "counte" sorts before "county". The two keys
        /// differ only in their last letters, so a slip in either literal would make the getter
        /// read a different entry from the one its name suggests.
        /// </summary>
        public static string CountyText {
            get {
                return ResourceManager.GetString("CountyText", resourceCulture);
            }
        }
        
        public static string CreateACopyOfThisDashboardText {
            get {
                return ResourceManager.GetString("CreateACopyOfThisDashboardText", resourceCulture);
            }
        }
        
        public static string CreateNewStandardText {
            get {
                return ResourceManager.GetString("CreateNewStandardText", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreditsLinkText and CreditsText are distinct entries. The one with Link sorts first
        /// because l precedes t after the shared "Credits".
        /// </summary>
        public static string CreditsLinkText {
            get {
                return ResourceManager.GetString("CreditsLinkText", resourceCulture);
            }
        }
        
        public static string CreditsText {
            get {
                return ResourceManager.GetString("CreditsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the upper-case CSV of the property name, while the next two keys start
        /// with Csv. The literal must match the resource entry exactly. The ordering treats CSV and
        /// Csv alike, which is why this member comes first: F sorts before L in the next letter.
        /// </summary>
        public static string CSVFileOptionsCaption {
            get {
                return ResourceManager.GetString("CSVFileOptionsCaption", resourceCulture);
            }
        }
        
        public static string CsvLogFilePathText {
            get {
                return ResourceManager.GetString("CsvLogFilePathText", resourceCulture);
            }
        }
        
        public static string CsvRecordingText {
            get {
                return ResourceManager.GetString("CsvRecordingText", resourceCulture);
            }
        }
        
        /// <summary>
        /// CurrencySymbolText precedes CurrentCodesText because the two keys first differ at the
        /// seventh letter, where c sorts before t.
        /// </summary>
        public static string CurrencySymbolText {
            get {
                return ResourceManager.GetString("CurrencySymbolText", resourceCulture);
            }
        }
        
        public static string CurrentCodesText {
            get {
                return ResourceManager.GetString("CurrentCodesText", resourceCulture);
            }
        }
        
        public static string CustomPidText {
            get {
                return ResourceManager.GetString("CustomPidText", resourceCulture);
            }
        }
        
        public static string CustomText {
            get {
                return ResourceManager.GetString("CustomText", resourceCulture);
            }
        }
        
        /// <summary>
        /// CVNNumberText sits after CustomText because, ignoring case, the second letter v follows
        /// u. Its literal keeps the upper-case CVN exactly as written in the name.
        /// </summary>
        public static string CVNNumberText {
            get {
                return ResourceManager.GetString("CVNNumberText", resourceCulture);
            }
        }
        
        public static string DashboardEditorCaption {
            get {
                return ResourceManager.GetString("DashboardEditorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DashboardGaugeSmoothingDescriptionText and DashboardGaugeSmoothingText are two
        /// independent entries. Showing both a label and its longer explanation takes two reads,
        /// each resolved at the culture current at that moment.
        /// </summary>
        public static string DashboardGaugeSmoothingDescriptionText {
            get {
                return ResourceManager.GetString("DashboardGaugeSmoothingDescriptionText", resourceCulture);
            }
        }
        
        public static string DashboardGaugeSmoothingText {
            get {
                return ResourceManager.GetString("DashboardGaugeSmoothingText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the stored text without formatting it. Any placeholders in the entry
        /// are filled by whoever formats it, and the number of arguments that caller passes has to
        /// agree with the entry's text.
        /// </summary>
        public static string DashboardIsLinkedWithFollowingVehiclesFormatString {
            get {
                return ResourceManager.GetString("DashboardIsLinkedWithFollowingVehiclesFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        /// DashboardManagementHelpText and DashboardManagementText are separate keys. The one with
        /// Help sorts first because h precedes t after the shared "DashboardManagement".
        /// </summary>
        public static string DashboardManagementHelpText {
            get {
                return ResourceManager.GetString("DashboardManagementHelpText", resourceCulture);
            }
        }
        
        public static string DashboardManagementText {
            get {
                return ResourceManager.GetString("DashboardManagementText", resourceCulture);
            }
        }
        
        public static string DashboardMenuAvailableAfterInitializationText {
            get {
                return ResourceManager.GetString("DashboardMenuAvailableAfterInitializationText", resourceCulture);
            }
        }
        
        public static string DashboardPromptCaption {
            get {
                return ResourceManager.GetString("DashboardPromptCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DashboardSelectorCaption comes before DashboardsInitializingText. Ignoring case,
        /// "dashboardse" sorts before "dashboardsi" at the eleventh letter.
        /// </summary>
        public static string DashboardSelectorCaption {
            get {
                return ResourceManager.GetString("DashboardSelectorCaption", resourceCulture);
            }
        }
        
        public static string DashboardsInitializingText {
            get {
                return ResourceManager.GetString("DashboardsInitializingText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DashboardsText and DashboardText differ by one s and are different entries.
        /// DashboardsText sorts first because s comes before t at the tenth letter.
        /// </summary>
        public static string DashboardsText {
            get {
                return ResourceManager.GetString("DashboardsText", resourceCulture);
            }
        }
        
        public static string DashboardText {
            get {
                return ResourceManager.GetString("DashboardText", resourceCulture);
            }
        }
        
        public static string DataAvailableMoreInformationText {
            get {
                return ResourceManager.GetString("DataAvailableMoreInformationText", resourceCulture);
            }
        }
        
        public static string DataLoggingText {
            get {
                return ResourceManager.GetString("DataLoggingText", resourceCulture);
            }
        }
        
        public static string DataLogRecordingText {
            get {
                return ResourceManager.GetString("DataLogRecordingText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DataLogsForVehicleFormatString sits after DataLogRecordingText because the letter after
        /// "DataLog" is s in one and R in the other, and r sorts before s without case.
        /// </summary>
        public static string DataLogsForVehicleFormatString {
            get {
                return ResourceManager.GetString("DataLogsForVehicleFormatString", resourceCulture);
            }
        }
        
        public static string DataMapConfigurationCaption {
            get {
                return ResourceManager.GetString("DataMapConfigurationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ending Prompt is simply part of the key, like Text, Caption, Message, Question,
        /// Warning, Title or Directions elsewhere in the class. The suffix changes which entry is
        /// read, not how the getter works.
        /// </summary>
        public static string DataMapDataWillBeLostPrompt {
            get {
                return ResourceManager.GetString("DataMapDataWillBeLostPrompt", resourceCulture);
            }
        }
        
        public static string DataMapsText {
            get {
                return ResourceManager.GetString("DataMapsText", resourceCulture);
            }
        }
        
        public static string DataNotAvailableText {
            get {
                return ResourceManager.GetString("DataNotAvailableText", resourceCulture);
            }
        }
        
        public static string DateText {
            get {
                return ResourceManager.GetString("DateText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DaysRemainingCaption comes before DayStartText because "daysr" sorts before "dayst",
        /// with r before t at the fifth letter.
        /// </summary>
        public static string DaysRemainingCaption {
            get {
                return ResourceManager.GetString("DaysRemainingCaption", resourceCulture);
            }
        }
        
        public static string DayStartText {
            get {
                return ResourceManager.GetString("DayStartText", resourceCulture);
            }
        }
        
        public static string DayText {
            get {
                return ResourceManager.GetString("DayText", resourceCulture);
            }
        }
        
        public static string DebuggingEnabledText {
            get {
                return ResourceManager.GetString("DebuggingEnabledText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DebuggingEnabledWarning and DebuggingEnabledText share a prefix but are fetched
        /// separately. Text sorts before Warning because t precedes w.
        /// </summary>
        public static string DebuggingEnabledWarning {
            get {
                return ResourceManager.GetString("DebuggingEnabledWarning", resourceCulture);
            }
        }
        
        public static string DecreasePortLatencyText {
            get {
                return ResourceManager.GetString("DecreasePortLatencyText", resourceCulture);
            }
        }
        
        public static string DeleteDashboardControlCaption {
            get {
                return ResourceManager.GetString("DeleteDashboardControlCaption", resourceCulture);
            }
        }
        
        public static string DeleteDashboardControlMessage {
            get {
                return ResourceManager.GetString("DeleteDashboardControlMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteDashboardText follows the two DeleteDashboardControl members, because at the first
        /// letter after "DeleteDashboard" c precedes t.
        /// </summary>
        public static string DeleteDashboardText {
            get {
                return ResourceManager.GetString("DeleteDashboardText", resourceCulture);
            }
        }
        
        public static string DeleteLinkedDashboardWarningText {
            get {
                return ResourceManager.GetString("DeleteLinkedDashboardWarningText", resourceCulture);
            }
        }
        
        public static string DeleteNonLinkedDashboardWarningText {
            get {
                return ResourceManager.GetString("DeleteNonLinkedDashboardWarningText", resourceCulture);
            }
        }
        
        public static string DeleteSelectedItemMessage {
            get {
                return ResourceManager.GetString("DeleteSelectedItemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteText and DelText are separate entries. DeleteText sorts before DeleteVehicleText
        /// because t precedes v.
        /// </summary>
        public static string DeleteText {
            get {
                return ResourceManager.GetString("DeleteText", resourceCulture);
            }
        }
        
        public static string DeleteVehicleText {
            get {
                return ResourceManager.GetString("DeleteVehicleText", resourceCulture);
            }
        }
        
        public static string DeltaSpeedResultsTitleFormatString {
            get {
                return ResourceManager.GetString("DeltaSpeedResultsTitleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        /// DelText sits after DeltaSpeedResultsTitleFormatString because "deltas" sorts before
        /// "deltex" when case is ignored.
        /// </summary>
        public static string DelText {
            get {
                return ResourceManager.GetString("DelText", resourceCulture);
            }
        }
        
        public static string DemoModeCaption {
            get {
                return ResourceManager.GetString("DemoModeCaption", resourceCulture);
            }
        }
        
        public static string DemoModeConnectedMessage {
            get {
                return ResourceManager.GetString("DemoModeConnectedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// DemoVersionCaption and DemoVersionMessage are read separately, so a caller that shows
        /// them as a title and a body makes two lookups against the same resourceCulture value only
        /// if that value does not change between them.
        /// </summary>
        public static string DemoVersionCaption {
            get {
                return ResourceManager.GetString("DemoVersionCaption", resourceCulture);
            }
        }
        
        public static string DemoVersionMessage {
            get {
                return ResourceManager.GetString("DemoVersionMessage", resourceCulture);
            }
        }
        
        public static string DescriptionText {
            get {
                return ResourceManager.GetString("DescriptionText", resourceCulture);
            }
        }
        
        public static string DetailsText {
            get {
                return ResourceManager.GetString("DetailsText", resourceCulture);
            }
        }
        
        public static string DetectedSettingsText {
            get {
                return ResourceManager.GetString("DetectedSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetectingModulesCaption follows DetectedSettingsText because "detecte" sorts before
        /// "detecti" at the seventh letter.
        /// </summary>
        public static string DetectingModulesCaption {
            get {
                return ResourceManager.GetString("DetectingModulesCaption", resourceCulture);
            }
        }
        
        public static string DeviceFoundText {
            get {
                return ResourceManager.GetString("DeviceFoundText", resourceCulture);
            }
        }
        
        public static string DeviceInformationText {
            get {
                return ResourceManager.GetString("DeviceInformationText", resourceCulture);
            }
        }
        
        public static string DeviceNameText {
            get {
                return ResourceManager.GetString("DeviceNameText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DevicesText and DeviceText are distinct keys that differ by one letter. DevicesText
        /// sorts first, with s before t at the seventh letter.
        /// </summary>
        public static string DevicesText {
            get {
                return ResourceManager.GetString("DevicesText", resourceCulture);
            }
        }
        
        public static string DeviceText {
            get {
                return ResourceManager.GetString("DeviceText", resourceCulture);
            }
        }
        
        public static string DiagnosticReportNotAvailableText {
            get {
                return ResourceManager.GetString("DiagnosticReportNotAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DiagnosticReportNotAvailableText comes before DiagnosticReportNotAvailableToStoreText.
        /// After the shared "...AvailableT", e sorts before o.
        /// </summary>
        public static string DiagnosticReportNotAvailableToStoreText {
            get {
                return ResourceManager.GetString("DiagnosticReportNotAvailableToStoreText", resourceCulture);
            }
        }
        
        public static string DiagnosticReportText {
            get {
                return ResourceManager.GetString("DiagnosticReportText", resourceCulture);
            }
        }
        
        public static string DiagnosticsText {
            get {
                return ResourceManager.GetString("DiagnosticsText", resourceCulture);
            }
        }
        
        public static string DigitsText {
            get {
                return ResourceManager.GetString("DigitsText", resourceCulture);
            }
        }
        
        public static string DirectFuelRateText {
            get {
                return ResourceManager.GetString("DirectFuelRateText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three DisableJ1850SafeMode members, ending in HelpText, Text and YesNoWarningPrompt,
        /// are separate lookups in that order. The digits are ordinary characters of the key and
        /// must stay exactly as written.
        /// </summary>
        public static string DisableJ1850SafeModeHelpText {
            get {
                return ResourceManager.GetString("DisableJ1850SafeModeHelpText", resourceCulture);
            }
        }
        
        public static string DisableJ1850SafeModeText {
            get {
                return ResourceManager.GetString("DisableJ1850SafeModeText", resourceCulture);
            }
        }
        
        public static string DisableJ1850SafeModeYesNoWarningPrompt {
            get {
                return ResourceManager.GetString("DisableJ1850SafeModeYesNoWarningPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digits 09 belong to the key literal. Changing them to 9 would make the getter
        /// request a different key, even though the property name could still read naturally.
        /// </summary>
        public static string DisableMode09Text {
            get {
                return ResourceManager.GetString("DisableMode09Text", resourceCulture);
            }
        }
        
        public static string DisableText {
            get {
                return ResourceManager.GetString("DisableText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableTipsText follows DisableText because, after "DisableT", e sorts before i.
        /// </summary>
        public static string DisableTipsText {
            get {
                return ResourceManager.GetString("DisableTipsText", resourceCulture);
            }
        }
        
        public static string DisclaimerText {
            get {
                return ResourceManager.GetString("DisclaimerText", resourceCulture);
            }
        }
        
        public static string DisclaimerWarningMessage {
            get {
                return ResourceManager.GetString("DisclaimerWarningMessage", resourceCulture);
            }
        }
        
        public static string DisconnectingEllipsisText {
            get {
                return ResourceManager.GetString("DisconnectingEllipsisText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisconnectingEllipsisText and DisconnectingText are independent entries. Which one a
        /// screen shows depends only on which property the caller reads, because neither getter
        /// adds or strips characters.
        /// </summary>
        public static string DisconnectingText {
            get {
                return ResourceManager.GetString("DisconnectingText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisconnectRequiredCaption comes after the Disconnecting members because "disconnecti"
        /// sorts before "disconnectr" at the eleventh letter.
        /// </summary>
        public static string DisconnectRequiredCaption {
            get {
                return ResourceManager.GetString("DisconnectRequiredCaption", resourceCulture);
            }
        }
        
        public static string DisconnectText {
            get {
                return ResourceManager.GetString("DisconnectText", resourceCulture);
            }
        }
        
        public static string DisconnectToUpdateEnhancedFeaturesMessage {
            get {
                return ResourceManager.GetString("DisconnectToUpdateEnhancedFeaturesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisconnectToUpdateEnhancedFeaturesMessage and DisconnectToUpdateEnhancedFeaturesTitle
        /// are separate reads. The Message key sorts before the Title key because m precedes t.
        /// </summary>
        public static string DisconnectToUpdateEnhancedFeaturesTitle {
            get {
                return ResourceManager.GetString("DisconnectToUpdateEnhancedFeaturesTitle", resourceCulture);
            }
        }
        
        public static string DiscoveringOBDLinkText {
            get {
                return ResourceManager.GetString("DiscoveringOBDLinkText", resourceCulture);
            }
        }
        
        public static string DismissText {
            get {
                return ResourceManager.GetString("DismissText", resourceCulture);
            }
        }
        
        public static string DisplayCursorLineText {
            get {
                return ResourceManager.GetString("DisplayCursorLineText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisplayLabelsText and DisplayLabelText differ only by an s. DisplayLabelsText sorts
        /// first, because s comes before t after "DisplayLabel".
        /// </summary>
        public static string DisplayLabelsText {
            get {
                return ResourceManager.GetString("DisplayLabelsText", resourceCulture);
            }
        }
        
        public static string DisplayLabelText {
            get {
                return ResourceManager.GetString("DisplayLabelText", resourceCulture);
            }
        }
        
        public static string DisplayLegendText {
            get {
                return ResourceManager.GetString("DisplayLegendText", resourceCulture);
            }
        }
        
        public static string DisplayNumbersText {
            get {
                return ResourceManager.GetString("DisplayNumbersText", resourceCulture);
            }
        }
        
        public static string DisplayText {
            get {
                return ResourceManager.GetString("DisplayText", resourceCulture);
            }
        }
        
        public static string DisplayValueText {
            get {
                return ResourceManager.GetString("DisplayValueText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisplayYDataValuesText keeps its single upper-case Y in the literal. It sorts after
        /// DisplayValueText because y comes after v.
        /// </summary>
        public static string DisplayYDataValuesText {
            get {
                return ResourceManager.GetString("DisplayYDataValuesText", resourceCulture);
            }
        }
        
        public static string DistanceText {
            get {
                return ResourceManager.GetString("DistanceText", resourceCulture);
            }
        }
        
        public static string DistanceToEmptyText {
            get {
                return ResourceManager.GetString("DistanceToEmptyText", resourceCulture);
            }
        }
        
        public static string DivideWithSymbolText {
            get {
                return ResourceManager.GetString("DivideWithSymbolText", resourceCulture);
            }
        }
        
        public static string DocumentOutlineText {
            get {
                return ResourceManager.GetString("DocumentOutlineText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DoneText, DoNotAcceptText and DontAllowText follow each other because, ignoring case,
        /// "done" sorts before "dono", which sorts before "dont".
        /// </summary>
        public static string DoneText {
            get {
                return ResourceManager.GetString("DoneText", resourceCulture);
            }
        }
        
        public static string DoNotAcceptText {
            get {
                return ResourceManager.GetString("DoNotAcceptText", resourceCulture);
            }
        }
        
        public static string DoNotDisplayAgainText {
            get {
                return ResourceManager.GetString("DoNotDisplayAgainText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DoNotDisplayMessageAgainText and DoNotDisplayAgainText are two different entries. Code
        /// that switches between them changes the text shown, even though both names describe the
        /// same choice.
        /// </summary>
        public static string DoNotDisplayMessageAgainText {
            get {
                return ResourceManager.GetString("DoNotDisplayMessageAgainText", resourceCulture);
            }
        }
        
        public static string DoNotShowConnectionErrorDialogText {
            get {
                return ResourceManager.GetString("DoNotShowConnectionErrorDialogText", resourceCulture);
            }
        }
        
        public static string DontAllowText {
            get {
                return ResourceManager.GetString("DontAllowText", resourceCulture);
            }
        }
        
        public static string DownloadAddOnsTitleText {
            get {
                return ResourceManager.GetString("DownloadAddOnsTitleText", resourceCulture);
            }
        }
        
        public static string DownloadCalculatingTimeText {
            get {
                return ResourceManager.GetString("DownloadCalculatingTimeText", resourceCulture);
            }
        }
        
        public static string DownloadCancelledText {
            get {
                return ResourceManager.GetString("DownloadCancelledText", resourceCulture);
            }
        }
        
        public static string DownloadCompletedText {
            get {
                return ResourceManager.GetString("DownloadCompletedText", resourceCulture);
            }
        }
        
        public static string DownloadContentOverCellularTitleText {
            get {
                return ResourceManager.GetString("DownloadContentOverCellularTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The whole long name is the key, and GetString receives it unchanged. The returned text
        /// is unformatted, so a caller inserting values into it decides the argument order.
        /// </summary>
        public static string DownloadContentOverCellularWithProductDescriptionFormatString {
            get {
                return ResourceManager.GetString("DownloadContentOverCellularWithProductDescriptionFormatString", resourceCulture);
            }
        }
        
        public static string DownloadDownloadsInProgressText {
            get {
                return ResourceManager.GetString("DownloadDownloadsInProgressText", resourceCulture);
            }
        }
        
        public static string DownloadErrorTitleText {
            get {
                return ResourceManager.GetString("DownloadErrorTitleText", resourceCulture);
            }
        }
        
        public static string DownloadFailedText {
            get {
                return ResourceManager.GetString("DownloadFailedText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DownloadingText sits between DownloadFailedText and DownloadPausedText because, after
        /// "Download", i falls between f and p.
        /// </summary>
        public static string DownloadingText {
            get {
                return ResourceManager.GetString("DownloadingText", resourceCulture);
            }
        }
        
        public static string DownloadPausedText {
            get {
                return ResourceManager.GetString("DownloadPausedText", resourceCulture);
            }
        }
        
        public static string DownloadRequiresDisconnectText {
            get {
                return ResourceManager.GetString("DownloadRequiresDisconnectText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DownloadRequiresRestorePreviousPurchasesFormatString follows
        /// DownloadRequiresDisconnectText because r comes after d at the first letter past
        /// "DownloadRequires".
        /// </summary>
        public static string DownloadRequiresRestorePreviousPurchasesFormatString {
            get {
                return ResourceManager.GetString("DownloadRequiresRestorePreviousPurchasesFormatString", resourceCulture);
            }
        }
        
        public static string DownloadText {
            get {
                return ResourceManager.GetString("DownloadText", resourceCulture);
            }
        }
        
        public static string DownloadWaitingText {
            get {
                return ResourceManager.GetString("DownloadWaitingText", resourceCulture);
            }
        }
        
        public static string DoYouLikeThisAppText {
            get {
                return ResourceManager.GetString("DoYouLikeThisAppText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DoYouWantToContinueQuestion sorts after DoYouLikeThisAppText because w follows l. It
        /// ends in Question rather than Text, and that suffix is only part of the key.
        /// </summary>
        public static string DoYouWantToContinueQuestion {
            get {
                return ResourceManager.GetString("DoYouWantToContinueQuestion", resourceCulture);
            }
        }
        
        public static string DragStripWarningMessage {
            get {
                return ResourceManager.GetString("DragStripWarningMessage", resourceCulture);
            }
        }
        
        public static string DropboxIsLinkedExplanationText {
            get {
                return ResourceManager.GetString("DropboxIsLinkedExplanationText", resourceCulture);
            }
        }
        
        public static string DuplicateVehicleErrorText {
            get {
                return ResourceManager.GetString("DuplicateVehicleErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// DurationText follows DuplicateVehicleErrorText because, at the third letter, r comes
        /// after p.
        /// </summary>
        public static string DurationText {
            get {
                return ResourceManager.GetString("DurationText", resourceCulture);
            }
        }
        
        public static string DwellTimeText {
            get {
                return ResourceManager.GetString("DwellTimeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal uses a lower-case k followed by an upper-case W in kWh, exactly as the
        /// property does. The key must keep that casing to match the entry.
        /// </summary>
        public static string EconomyDistancePerkWhText {
            get {
                return ResourceManager.GetString("EconomyDistancePerkWhText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ECUPromptDirections sorts after EconomyDistancePerkWhText because, ignoring case, "eco"
        /// comes before "ecu". The upper-case ECU does not move it ahead.
        /// </summary>
        public static string ECUPromptDirections {
            get {
                return ResourceManager.GetString("ECUPromptDirections", resourceCulture);
            }
        }
        
        public static string ECUSelectorTitle {
            get {
                return ResourceManager.GetString("ECUSelectorTitle", resourceCulture);
            }
        }
        
        public static string ECUText {
            get {
                return ResourceManager.GetString("ECUText", resourceCulture);
            }
        }
        
        /// <summary>
        /// EditorText comes before EditPreferencesText because, at the fifth letter, o precedes p.
        /// </summary>
        public static string EditorText {
            get {
                return ResourceManager.GetString("EditorText", resourceCulture);
            }
        }
        
        public static string EditPreferencesText {
            get {
                return ResourceManager.GetString("EditPreferencesText", resourceCulture);
            }
        }
        
        public static string EditSettingsText {
            get {
                return ResourceManager.GetString("EditSettingsText", resourceCulture);
            }
        }
        
        public static string EditStandardText {
            get {
                return ResourceManager.GetString("EditStandardText", resourceCulture);
            }
        }
        
        public static string EditText {
            get {
                return ResourceManager.GetString("EditText", resourceCulture);
            }
        }
        
        public static string EditVehicleText {
            get {
                return ResourceManager.GetString("EditVehicleText", resourceCulture);
            }
        }
        
        public static string ElectricPowerText {
            get {
                return ResourceManager.GetString("ElectricPowerText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal begins with the upper-case letters and digits shown in the name. It sorts
        /// after ElectricPowerText because, at the third letter, m follows e.
        /// </summary>
        public static string ELM327CompatibleWiFiAdaptersText {
            get {
                return ResourceManager.GetString("ELM327CompatibleWiFiAdaptersText", resourceCulture);
            }
        }
        
        public static string EmailText {
            get {
                return ResourceManager.GetString("EmailText", resourceCulture);
            }
        }
        
        public static string EmailUsCaption {
            get {
                return ResourceManager.GetString("EmailUsCaption", resourceCulture);
            }
        }
        
        public static string EmbedImageInDashboardFileText {
            get {
                return ResourceManager.GetString("EmbedImageInDashboardFileText", resourceCulture);
            }
        }
        
        public static string EmissionsReadinessStandardText {
            get {
                return ResourceManager.GetString("EmissionsReadinessStandardText", resourceCulture);
            }
        }
        
        public static string EmptyText {
            get {
                return ResourceManager.GetString("EmptyText", resourceCulture);
            }
        }
        
        public static string EnableCommandsText {
            get {
                return ResourceManager.GetString("EnableCommandsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// EnableCommandsText, EnabledText and EnableText are three entries. They appear in that
        /// order because, after "Enable", c sorts before d and d sorts before t.
        /// </summary>
        public static string EnabledText {
            get {
                return ResourceManager.GetString("EnabledText", resourceCulture);
            }
        }
        
        public static string EnableText {
            get {
                return ResourceManager.GetString("EnableText", resourceCulture);
            }
        }
        
        /// <summary>
        /// EnablingSimpleDashboardManagementWillLinkAllDashboardsText follows EnableText because
        /// "enable" sorts before "enabli" at the sixth letter.
        /// </summary>
        public static string EnablingSimpleDashboardManagementWillLinkAllDashboardsText {
            get {
                return ResourceManager.GetString("EnablingSimpleDashboardManagementWillLinkAllDashboardsText", resourceCulture);
            }
        }
        
        public static string EndingLocationText {
            get {
                return ResourceManager.GetString("EndingLocationText", resourceCulture);
            }
        }
        
        public static string EndTimeText {
            get {
                return ResourceManager.GetString("EndTimeText", resourceCulture);
            }
        }
        
        public static string EnginePowerText {
            get {
                return ResourceManager.GetString("EnginePowerText", resourceCulture);
            }
        }
        
        public static string EngineSizeExplanationText {
            get {
                return ResourceManager.GetString("EngineSizeExplanationText", resourceCulture);
            }
        }
        
        /// <summary>
        /// EngineSizeLitersText follows EngineSizeExplanationText, with l after e. The getter
        /// returns the text only; any unit or number shown next to it is supplied by the caller.
        /// </summary>
        public static string EngineSizeLitersText {
            get {
                return ResourceManager.GetString("EngineSizeLitersText", resourceCulture);
            }
        }
        
        public static string EngineText {
            get {
                return ResourceManager.GetString("EngineText", resourceCulture);
            }
        }
        
        public static string EngineTorqueText {
            get {
                return ResourceManager.GetString("EngineTorqueText", resourceCulture);
            }
        }
        
        public static string EnglishFuelUnitsText {
            get {
                return ResourceManager.GetString("EnglishFuelUnitsText", resourceCulture);
            }
        }
        
        public static string EnglishText {
            get {
                return ResourceManager.GetString("EnglishText", resourceCulture);
            }
        }
        
        /// <summary>
        /// EnglishUnitNameText sorts before EnglishUnitsText because n precedes s after
        /// "EnglishUnit".
        /// </summary>
        public static string EnglishUnitNameText {
            get {
                return ResourceManager.GetString("EnglishUnitNameText", resourceCulture);
            }
        }
        
        public static string EnglishUnitsText {
            get {
                return ResourceManager.GetString("EnglishUnitsText", resourceCulture);
            }
        }
        
        public static string EnhancedDiagnosticAddOnAvailableThisVehicleText {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticAddOnAvailableThisVehicleText", resourceCulture);
            }
        }
        
        public static string EnhancedDiagnosticDatabaseNewerThanApplicationWarningMessage {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticDatabaseNewerThanApplicationWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in FormatText rather than FormatString. The getter behaves the same either
        /// way, returning the entry unformatted, so the suffix alone does not show whether the text
        /// has placeholders.
        /// </summary>
        public static string EnhancedDiagnosticDatabaseOlderThanApplicationMobileWarningMessageFormatText {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticDatabaseOlderThanApplicationMobileWarningMessageFormatText", resourceCulture);
            }
        }
        
        public static string EnhancedDiagnosticDatabaseOlderThanApplicationWindowsWarningMessage {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticDatabaseOlderThanApplicationWindowsWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// EnhancedDiagnosticsAvailableText sorts after the EnhancedDiagnosticDatabase members
        /// because, after "EnhancedDiagnostic", d comes before s.
        /// </summary>
        public static string EnhancedDiagnosticsAvailableText {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsAvailableText", resourceCulture);
            }
        }
        
        public static string EnhancedDiagnosticsCaption {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsCaption", resourceCulture);
            }
        }
        
        public static string EnhancedDiagnosticsExplanationMessage {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsExplanationMessage", resourceCulture);
            }
        }
        
        public static string EnhancedDiagnosticsHelpCaption {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsHelpCaption", resourceCulture);
            }
        }
        
        public static string EnhancedNetworkCaption {
            get {
                return ResourceManager.GetString("EnhancedNetworkCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// EnhancedNetworksCaption and EnhancedNetworkCaption differ only by an s. Network followed
        /// by Caption sorts first, because c comes before s.
        /// </summary>
        public static string EnhancedNetworksCaption {
            get {
                return ResourceManager.GetString("EnhancedNetworksCaption", resourceCulture);
            }
        }
        
        public static string EnhancedPidScanWarningFormatString {
            get {
                return ResourceManager.GetString("EnhancedPidScanWarningFormatString", resourceCulture);
            }
        }
        
        public static string EnterFileNameText {
            get {
                return ResourceManager.GetString("EnterFileNameText", resourceCulture);
            }
        }
        
        public static string EnterFullLicenseText {
            get {
                return ResourceManager.GetString("EnterFullLicenseText", resourceCulture);
            }
        }
        
        public static string EnterVehicleNameAndVinText {
            get {
                return ResourceManager.GetString("EnterVehicleNameAndVinText", resourceCulture);
            }
        }
        
        public static string EquationText {
            get {
                return ResourceManager.GetString("EquationText", resourceCulture);
            }
        }
        
        public static string ErrorAddingVehicleCaption {
            get {
                return ResourceManager.GetString("ErrorAddingVehicleCaption", resourceCulture);
            }
        }
        
        public static string ErrorCaption {
            get {
                return ResourceManager.GetString("ErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ErrorConnectingCaption follows ErrorCaption because "errorca" sorts before "errorco" at
        /// the seventh letter.
        /// </summary>
        public static string ErrorConnectingCaption {
            get {
                return ResourceManager.GetString("ErrorConnectingCaption", resourceCulture);
            }
        }
        
        public static string ErrorLoadingSkinMessage {
            get {
                return ResourceManager.GetString("ErrorLoadingSkinMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal spells Occured with one r, matching the property name. The next key spells
        /// Occurred with two. Each literal must match its own resource entry as written, and
        /// "occure" sorts before "occurr".
        /// </summary>
        public static string ErrorOccuredCompletingPurchaseText {
            get {
                return ResourceManager.GetString("ErrorOccuredCompletingPurchaseText", resourceCulture);
            }
        }
        
        public static string ErrorOccurredCheckingForUpdatesWiFiConnectionText {
            get {
                return ResourceManager.GetString("ErrorOccurredCheckingForUpdatesWiFiConnectionText", resourceCulture);
            }
        }
        
        public static string ErrorOccurredPurchasingProductFormatString {
            get {
                return ResourceManager.GetString("ErrorOccurredPurchasingProductFormatString", resourceCulture);
            }
        }
        
        public static string ErrorSavingPurchaseContentTitleText {
            get {
                return ResourceManager.GetString("ErrorSavingPurchaseContentTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ErrorText and ErrorCaption are separate entries that happen to share a prefix. Each
        /// getter goes only to its own key, with no fallback from one to the other.
        /// </summary>
        public static string ErrorText {
            get {
                return ResourceManager.GetString("ErrorText", resourceCulture);
            }
        }
        
        public static string EvaluatingThankYouMessage {
            get {
                return ResourceManager.GetString("EvaluatingThankYouMessage", resourceCulture);
            }
        }
        
        public static string ExitText {
            get {
                return ResourceManager.GetString("ExitText", resourceCulture);
            }
        }
        
        public static string ExpiresOnCaption {
            get {
                return ResourceManager.GetString("ExpiresOnCaption", resourceCulture);
            }
        }
        
        public static string ExportDatabaseText {
            get {
                return ResourceManager.GetString("ExportDatabaseText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportedSettingsAvailableAtLocationText follows ExportDatabaseText because, after
        /// "Export", d comes before e.
        /// </summary>
        public static string ExportedSettingsAvailableAtLocationText {
            get {
                return ResourceManager.GetString("ExportedSettingsAvailableAtLocationText", resourceCulture);
            }
        }
        
        public static string ExportFailedText {
            get {
                return ResourceManager.GetString("ExportFailedText", resourceCulture);
            }
        }
        
        public static string ExportingSettingsText {
            get {
                return ResourceManager.GetString("ExportingSettingsText", resourceCulture);
            }
        }
        
        public static string ExportSettingsText {
            get {
                return ResourceManager.GetString("ExportSettingsText", resourceCulture);
            }
        }
        
        public static string ExportSucceededText {
            get {
                return ResourceManager.GetString("ExportSucceededText", resourceCulture);
            }
        }
        
        public static string ExportText {
            get {
                return ResourceManager.GetString("ExportText", resourceCulture);
            }
        }
        
        public static string ExternalSleepText {
            get {
                return ResourceManager.GetString("ExternalSleepText", resourceCulture);
            }
        }
        
        public static string ExternalStoragePermissionRequiredText {
            get {
                return ResourceManager.GetString("ExternalStoragePermissionRequiredText", resourceCulture);
            }
        }
        
        public static string ExternalStorageRationaleExportSettingsText {
            get {
                return ResourceManager.GetString("ExternalStorageRationaleExportSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExternalStorageRationale keys end in ExportSettingsText, ImportSettingsText and
        /// ImportUserDefinedPidsText. Export sorts before Import, and Settings sorts before
        /// UserDefined.
        /// </summary>
        public static string ExternalStorageRationaleImportSettingsText {
            get {
                return ResourceManager.GetString("ExternalStorageRationaleImportSettingsText", resourceCulture);
            }
        }
        
        public static string ExternalStorageRationaleImportUserDefinedPidsText {
            get {
                return ResourceManager.GetString("ExternalStorageRationaleImportUserDefinedPidsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalWakeText sits after the ExternalStorage members because w follows s, while
        /// ExternalSleepText comes before them because "sl" sorts before "st".
        /// </summary>
        public static string ExternalWakeText {
            get {
                return ResourceManager.GetString("ExternalWakeText", resourceCulture);
            }
        }
        
        public static string ExtrasCouldNotBeLoadedAmazonText {
            get {
                return ResourceManager.GetString("ExtrasCouldNotBeLoadedAmazonText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two keys begin with ExtrasCouldNotBeLoaded. The one with an extra word before Text sorts
        /// first, and the two are read independently.
        /// </summary>
        public static string ExtrasCouldNotBeLoadedText {
            get {
                return ResourceManager.GetString("ExtrasCouldNotBeLoadedText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExtrasText is the last member. A new key that sorts after "Extras" without regard to
        /// case belongs below it.
        /// </summary>
        public static string ExtrasText {
            get {
                return ResourceManager.GetString("ExtrasText", resourceCulture);
            }
        }
    }
}
