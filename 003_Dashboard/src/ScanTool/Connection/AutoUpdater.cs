namespace ScanTool.Connection
{
	internal static partial class AutoUpdater
	{
		/// <summary>
		/// The adapter's firmware check, made when the updater starts.
		/// </summary>
		private static FirmwareUpdates.FirmwareUpdateChecker firmwareChecker;
	}
}
