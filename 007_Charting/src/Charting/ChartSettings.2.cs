using System;
using System.Drawing;
using Annotations;

namespace Charting
{
	public partial class ChartAxes
	{
		public static readonly string SettingsRootName;
		private static readonly string FileOpenFilter;
		private bool allow_cursors;
		private bool allow_cursor_snapping;
		private bool combine_y_axes;
		private bool manual_y_axis_scaling;

		/// <summary>
		/// Constructor
		/// </summary>
		public ChartAxes() : this(new GridSettings(), new GridSettings())
		{}

		/// <summary>
		/// These initialisers run before the private constructor body, so defaults hold even when
		/// grid settings are passed in.
		/// </summary>
		private bool show_plot_names = true;
		private bool show_legend = true;
		private Color background_color = SystemColors.Control;
		private Color pane_fill_color = Color.White;
		private Color axis_color = Color.Black;
		private Color chart_fill_color = Color.White;
		private Color text_color = Color.Black;
		private bool show_x_axis = true;
		private bool show_y_axis = true;
		private float line_width = 2f;
		private bool antialias = true;
		private bool show_title = true;

		/// <summary>
		/// Constructor that takes grid settings.
		/// </summary>
		private ChartAxes(GridSettings e, GridSettings s)
		{
			// The public constructor always passes two separate GridSettings instances, so X and Y
			// grid changes never alias one another.
			XAxisGridSettings = e;
			YAxisGridSettings = s;
			// Both axes route to the same handler, so a change on either axis reaches this
			// instance through one path.
			XAxisGridSettings.SettingsChanged += new EventHandler(OnGridSettingsChanged);
			YAxisGridSettings.SettingsChanged += new EventHandler(OnGridSettingsChanged);
		}

		/// <summary>
		/// These switches are static, so the host's setting applies to every chart instance at
		/// once, not per chart.
		/// </summary>
		public static bool AllowCursors { get; set; }

		public static bool AllowCombiningYAxes { get; set; }

		public static bool AllowManualYAxisScaling { get; set; }

		/// <summary>
		/// X Axis Grid Settings
		/// </summary>
		public GridSettings XAxisGridSettings { get; private set; }
		/// <summary>
		/// Y Axis Grid Settings
		/// </summary>
		public GridSettings YAxisGridSettings { get; private set; }

		/// <summary>
		/// Event handler for notifying that something has changed.
		/// </summary>
		public event EventHandler SettingsChanged;

		/// <summary>
		/// True while the Y axes scale themselves, so the chart rescales when it is resized.
		/// </summary>
		internal bool amf
		{
			get { return !manual_y_axis_scaling; }
		}

		/// <summary>
		/// A change of either axis's grid settings is a change of the chart's settings.
		/// </summary>
		private void OnGridSettingsChanged(object sender, EventArgs e)
		{
			SettingsChanged?.Invoke(this, e);
		}

		/// <summary>
		/// The static constructor runs before first use of the class, so SettingsRootName is set
		/// before any caller can read it.
		/// </summary>
		static ChartAxes()
		{
			SettingsRootName = (string)StringTable.GetText136Len6();
			FileOpenFilter = (string)StringTable.GetText4676Len8();
		}
	}

	//Class that handles the X and Y grid settings for the chart.
	public class GridSettings
	{
		private bool show_grid_lines;
		private bool show_grid_line_labels = true;

		//Constructor.
		internal GridSettings()
		{}

		//Event handler for settings updates.
		public event EventHandler SettingsChanged;
	}
}
