namespace ScanTool.Connection
{
	internal static partial class AutoUpdater
	{
		/// <summary>
		/// The adapter's firmware check, made when the updater starts.
		/// </summary>
		private static __nc555eab45d08845ae9f10d45.FirmwareUpdateChecker dae;
	}
}
