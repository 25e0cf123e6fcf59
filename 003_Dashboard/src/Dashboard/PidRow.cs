/*
 * Holds one PID and its description as plain strings, the row type the inspector panel's grids
 * display.
 */
namespace Dashboard
{
	public class PidRow
	{
		private string pid;
		private string description;

		/// <summary>
		/// Columns bind by DataPropertyName "PID" and "Description", so renaming either property
		/// unbinds its column.
		/// </summary>
		public string PID
		{
			get
			{
				return this.pid;
			}
			set
			{
				this.pid = value;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public PidRow()
		{
		}
	}
}
