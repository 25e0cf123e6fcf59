namespace Dashboard
{
    /// <summary>
    /// The program's resource strings (recording profile, statistics, update check). The resource
    /// file is not part of this build, so every string is a placeholder made from its own name,
    /// which keeps the keys distinct; the update addresses keep the slot of the configured base
    /// address.
    /// </summary>
    internal static class Properties_Resources
    {
        internal static string ParseAttributeSensor { get { return "ParseAttributeSensor"; } }
        internal static string ParseCultureName { get { return "ParseCultureName"; } }
        internal static string ParseElementFrequency { get { return "ParseElementFrequency"; } }
        internal static string ParseElementStatistical { get { return "ParseElementStatistical"; } }
        internal static string ParseExceptionNotParameterNode { get { return "ParseExceptionNotParameterNode"; } }
        internal static string ParseExceptionUnknownParameterType { get { return "ParseExceptionUnknownParameterType"; } }
        internal static string ParseSchemaKey { get { return "ParseSchemaKey"; } }
        internal static string RecordElementLogPrivacyOptions { get { return "RecordElementLogPrivacyOptions"; } }
        internal static string RecordElementSensor { get { return "RecordElementSensor"; } }
        internal static string RecordElementSensorSelection { get { return "RecordElementSensorSelection"; } }
        internal static string RecordElementSensors { get { return "RecordElementSensors"; } }
        internal static string RecordFileExtension { get { return "RecordFileExtension"; } }
        internal static string RecordFileFilter { get { return "RecordFileFilter"; } }
        internal static string TagPackagePlatform { get { return "TagPackagePlatform"; } }
        internal static string XmlKeyData { get { return "XmlKeyData"; } }

        /// <summary>
        /// The update service's address, from the program's configuration (App.config's
        /// UpdateServerUrl, which points at the stand-in on this machine).
        /// </summary>
        internal static string UpdateBaseUri { get { return System.Configuration.ConfigurationManager.AppSettings["UpdateServerUrl"] ?? "UpdateBaseUri"; } }
        // The update addresses are formats of the base address ({0}) that the update check reads.
        internal static string UpdateUri { get { return "{0}UpdateUri"; } }
        internal static string DownloadUri { get { return "{0}DownloadUri"; } }
        internal static string UpdateRichStatusUri { get { return "{0}UpdateRichStatusUri"; } }
        internal static string UpdateManagerName { get { return "UpdateManagerName"; } }
        internal static string LaunchUpdateArgs { get { return "LaunchUpdateArgs"; } }
        internal static string UpdateLaunchString { get { return "UpdateLaunchString"; } }
    }
}
