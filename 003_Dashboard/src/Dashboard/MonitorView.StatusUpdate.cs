/*
 * Carries one link-change event's arguments together with its MonitorView, so that the toolbar
 * buttons can be set on the UI thread: refresh and clear follow the connection, and open does the
 * reverse.
 */
using Core;

namespace Dashboard
{
	partial class MonitorView
	{
		#region Helper Classes
	    sealed class StatusUpdateState
	    {
	        public MonitorView owner;
	        public DataChangedEventArgs args;

	        internal void ApplyButtonStates()
	        {
	            owner.refreshButton.Enabled = args.IsConnected;
	            owner.clearCodesButton.Enabled = owner.refreshButton.Enabled;
	            owner.openButton.Enabled = !args.IsConnected;
	        } // ApplyButtonStates()
	    } // MonitorView.StatusUpdateState
		#endregion // Helper Classes
	} // MonitorView
} // Dashboard
