/*
 * Adapts one freeze-frame parameter into a row for the grid and the text export. Name and
 * formatted description are fixed at construction, while Value and Units are read from the
 * parameter on each access, so options applied through ApplyOptions appear the next time they are
 * read.
 */
using System;


using WelmeBex.OBD2;
using WelmeBex.Interfaces;

using WelmeBex.Resources.General;



namespace Dashboard
{
	partial class FreezeFrameView
	{
		internal partial class FrameRow
		{
			/// <summary>
			/// The parameter the row shows.
			/// </summary>
			private readonly Core.ParameterBase PID;

			public FrameRow( Core.ParameterBase PID )
			{
				this.PID = PID;

				// Strings will never change, never need for a refresh
				Name = PID.DescriptionInfo.Name;
				Description = Core.ValueFormatter.Format( PID.DescriptionInfo );
			} // FrameRow

			public string Name { get; private set; }
			public string Description { get; private set; }

			public string Units
			{
				get
				{
					Core.DataItem tmpMonitor = PID as Core.DataItem;
					if ( tmpMonitor != null )
						return tmpMonitor.Units;

					return string.Empty;
				} // get
			} // Units

			public string Value
			{
				get
				{
					Core.DataItem tmpMonitor = PID as Core.DataItem;
					if ( tmpMonitor != null )
						return Math.Round( tmpMonitor.ValueDbl, PID.DescriptionInfo.GetDecimalPlaces() ).ToString(); 

					return PID.ToString();
				} // get
			} // Value

			public void ApplyOptions( Core.StorageDocument document )
			{
				Core.DataItem monitor = PID as Core.DataItem;
				if ( monitor != null )
					monitor.Apply( document );
			} // ApplyOptions
		} // FrameRow
	} // FreezeFrameView
} // namespace
