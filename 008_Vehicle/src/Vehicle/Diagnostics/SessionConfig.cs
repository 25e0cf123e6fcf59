using WelmeBex.Resources.General;

namespace Vehicle.Diagnostics
{
	public partial class SessionConfig
	{
		private ChannelState state;
		private PortSettings settings;
		/// <summary>
		/// Pairs a channel state with port settings. Both are stored as references, not copies.
		/// </summary>
		public SessionConfig(ChannelState state, PortSettings settings)
		{
			this.State = state;
			this.Settings = settings;
		}
	}
}
