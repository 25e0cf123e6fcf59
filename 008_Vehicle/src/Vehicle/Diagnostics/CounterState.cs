namespace Vehicle.Diagnostics
{
	public partial class CounterState
	{
		public bool IsActive
		{
			get { return active; }
			private set { active = value; }
		}

		public bool IsTriggered
		{
			get { return triggered; }
			private set { triggered = value; }
		}
	}
}
