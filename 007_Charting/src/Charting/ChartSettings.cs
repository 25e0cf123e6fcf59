using System;
using System.Drawing;
using System.Linq;
using WelmeBex.Utilities;
using WelmeBex.OBD2;

namespace Charting
{
	/// <summary>
	/// Public interface to read graphing settings from (and notify of changes).
	/// </summary>
	public class ChartSettings
	{
		/// <summary>
		/// Holds the chart type, which selects line or bar series.
		/// </summary>
		private ChartType _chartType;

		/// <summary>
		/// Notifies that the settings changed (for example, if user successfully changed them in the settings window).
		/// </summary>
		public event EventHandler SettingsChanged;

		/// <summary>
		/// Defaults apply until changed, and the chart colour stays distinct from the plot area's.
		/// </summary>
		private Color _backColor = Color.Gray;      // Background color for chart
		private Color _graphBackColor = Color.WhiteSmoke;   // Background color for graph portion of chart
		private bool _showPoints = true;    // True = show points on the graph

		/// <summary>
		/// Constructor.
		/// </summary>
		public ChartSettings()
		{
		}

		internal ChartType ChartType
		{
			get { return _chartType; }
		}

		internal Color BackColor
		{
			get { return _backColor; }
		}

		internal Color GraphBackColor
		{
			get { return _graphBackColor; }
		}

		internal bool ShowPoints
		{
			get { return _showPoints; }
		}

		/// <summary>
		/// Takes the chart's background from the scheme and tells the listeners.
		/// </summary>
		public void ApplyColors(PidSelection.ColorScheme scheme)
		{
			_backColor = scheme.BackColor;
			SettingsChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
