namespace Dashboard
{
    /// <summary>
    /// The resource strings of the recording profile and its statistics. The resource file is not
    /// part of this build, so every string is a placeholder made from its own name, which keeps the
    /// keys distinct.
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
    }
}
