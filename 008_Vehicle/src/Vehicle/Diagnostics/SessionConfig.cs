/*
 * Pairs a channel state with port settings; both are set once by the constructor, because the
 * setters are private.
 */
using WelmeBex.Resources.General;

namespace Vehicle.Diagnostics
{
	public partial class SessionConfig
	{
		private ChannelState state;
		private PortSettings settings;
		public SessionConfig(ChannelState state, PortSettings settings)
		{
			this.State = state;
			this.Settings = settings;
		}

		public PortSettings Settings
		{
			get { return settings; }
			private set { settings = value; }
		}

		public ChannelState State
		{
			get { return state; }
			private set { state = value; }
		}
	}
}
