/*
 * Holds a chart's display options (flags, colours, line width, font size, pane layout, legend
 * position) and a `GridSettings` object for each axis. It can copy them, reset them to their
 * defaults and round-trip them through an XML file. The public constructor builds two fresh
 * `GridSettings` objects and subscribes to their `SettingsChanged` events. A grid change is
 * therefore re-raised as this object's own `SettingsChanged`. `CopyFrom`, `Clone` and
 * `ResetSettings` copy values into the existing grid objects rather than replacing them, so the
 * subscriptions stay valid. `Save` writes one root element whose attributes hold every field, with
 * child elements for the two grids, and `Load` parses the same names back into a new instance.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;
using Annotations;
using ZedGraph;

namespace Charting
{
	public partial class ChartAxes
	{
		/// <summary>
		/// Name of the root element that `Save` writes and `Load` looks up; set once in the static
		/// constructor.
		/// </summary>
		public static readonly string SettingsRootName;
		private static readonly string FileOpenFilter;
		/// <summary>
		/// Every instance field, including those without a public getter, is copied by `CopyFrom`
		/// and written and read by `Save` and `Load`, so a new field needs a line in all three.
		/// </summary>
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
		/// These initializers are the defaults that `ResetSettings` returns to, because it copies
		/// from a freshly built instance.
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
			// The grid objects are created here and never replaced, so these two subscriptions
			// last for the object's lifetime.
			XAxisGridSettings = e;
			YAxisGridSettings = s;
			XAxisGridSettings.SettingsChanged += new EventHandler(OnGridSettingsChanged);
			YAxisGridSettings.SettingsChanged += new EventHandler(OnGridSettingsChanged);
		}

		/// <summary>
		/// These static flags are shared by all instances and are separate from the instance
		/// fields; `CopyFrom`, `Save` and `Load` do not touch them.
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
		internal bool IsYAxisAutoScaled
		{
			// The manual-scaling field has no setter in this class; only `CopyFrom` and `Load`
			// change it.
			get { return !manual_y_axis_scaling; }
		}

		/// <summary>
		/// A change of either axis's grid settings is a change of the chart's settings.
		/// </summary>
		private void OnGridSettingsChanged(object sender, EventArgs e)
		{
			// Re-raised with this object as sender, so listeners see the chart options rather than
			// the individual grid.
			SettingsChanged?.Invoke(this, e);
		}

		/// <summary>
		/// Runs before the type is first used, so `Save` and `Load` always have the root name set.
		/// </summary>
		static ChartAxes()
		{
			SettingsRootName = (string)StringTable.GetText136Len6();
			FileOpenFilter = (string)StringTable.GetText4676Len8();
		}

		private bool auto_scale;
		private bool align_x_scale;
		private bool align_y_scale;
		private Color legend_back_color = Color.White;
		private Color legend_fore_color = Color.Black;
		private PaneLayout layout = PaneLayout.ExplicitCol12;
		private LegendPos location = LegendPos.Top;
		private float font_size = 12f;

		/// <summary>
		/// These setters only store the value and do not raise `SettingsChanged`. Several names
		/// differ from their fields: `StripLineEnabled` reads `allow_cursors`, `GridColor` reads
		/// `axis_color`, `CursorLineWidth` reads `line_width`, `OverLapAxes` reads
		/// `combine_y_axes`, and `ShowXLabel`/`ShowYLabel` read `show_x_axis`/`show_y_axis`.
		/// </summary>
		public bool GetShowXLabel() { return show_x_axis; }
		public void SetShowXLabel(bool value) { show_x_axis = value; }
		public bool GetShowYLabel() { return show_y_axis; }
		public void SetShowYLabel(bool value) { show_y_axis = value; }
		/// <summary>
		/// The data-value pairs pass straight to the grid objects. `SetShowXDataValuesValue(false)`
		/// calls `XAxisGridSettings.SetShowLabels(false)`, which raises the grid event, which
		/// `OnGridSettingsChanged` turns into this object's `SettingsChanged`.
		/// </summary>
		public bool GetShowXDataValuesValue() { return XAxisGridSettings.GetShowLabels(); }
		public void SetShowXDataValuesValue(bool value) { XAxisGridSettings.SetShowLabels(value); }
		public bool GetShowYDataValuesValue() { return YAxisGridSettings.GetShowLabels(); }
		public void SetShowYDataValuesValue(bool value) { YAxisGridSettings.SetShowLabels(value); }
		public bool GetShowLegend() { return show_legend; }
		public void SetShowLegend(bool value) { show_legend = value; }
		public bool GetAutoScale() { return auto_scale; }
		public void SetAutoScale(bool value) { auto_scale = value; }
		public bool GetOverLapAxes() { return combine_y_axes; }
		public void SetOverLapAxes(bool value) { combine_y_axes = value; }
		public Color GetChartAreaBackgroundColor() { return chart_fill_color; }
		public void SetChartAreaBackgroundColor(Color value) { chart_fill_color = value; }
		public Color GetBackgroundColor() { return background_color; }
		public void SetBackgroundColor(Color value) { background_color = value; }
		public Color GetLegendBackColor() { return legend_back_color; }
		public void SetLegendBackColor(Color value) { legend_back_color = value; }
		public Color GetLegendForeColor() { return legend_fore_color; }
		public void SetLegendForeColor(Color value) { legend_fore_color = value; }
		public Color GetGridColor() { return axis_color; }
		public void SetGridColor(Color value) { axis_color = value; }
		public bool GetStripLineEnabled() { return allow_cursors; }
		public void SetStripLineEnabled(bool value) { allow_cursors = value; }
		public float GetCursorLineWidth() { return line_width; }
		public void SetCursorLineWidth(float value) { line_width = value; }
		public bool GetAlignXScaleToHighestAxis() { return align_x_scale; }
		public void SetAlignXScaleToHighestAxis(bool value) { align_x_scale = value; }
		public bool GetAlignYScaleToHighestAxis() { return align_y_scale; }
		public void SetAlignYScaleToHighestAxis(bool value) { align_y_scale = value; }

		/// <summary>
		/// How the panes are laid out in the chart.
		/// </summary>
		public PaneLayout GetLayout() { return layout; }

		/// <summary>
		/// Where the legend stands.
		/// </summary>
		public LegendPos GetLocation() { return location; }

		/// <summary>
		/// The size of the axis and legend text.
		/// </summary>
		public float GetFontInfo() { return font_size; }

		/// <summary>
		/// A separate copy with its own grid settings, so editing it leaves this one as it is.
		/// </summary>
		public ChartAxes Clone()
		{
			// The new instance brings its own `GridSettings` objects and `CopyFrom` copies values
			// into them, so editing the copy's grids leaves this one's grids alone. The copy
			// starts with no listeners.
			ChartAxes copy = new ChartAxes();
			copy.CopyFrom(this);
			return copy;
		}

		/// <summary>
		/// Takes over every setting of the other options and tells the listeners.
		/// </summary>
		public void CopyFrom(ChartAxes other)
		{
			allow_cursors = other.allow_cursors;
			allow_cursor_snapping = other.allow_cursor_snapping;
			combine_y_axes = other.combine_y_axes;
			manual_y_axis_scaling = other.manual_y_axis_scaling;
			show_plot_names = other.show_plot_names;
			show_legend = other.show_legend;
			background_color = other.background_color;
			pane_fill_color = other.pane_fill_color;
			axis_color = other.axis_color;
			chart_fill_color = other.chart_fill_color;
			text_color = other.text_color;
			show_x_axis = other.show_x_axis;
			show_y_axis = other.show_y_axis;
			line_width = other.line_width;
			antialias = other.antialias;
			show_title = other.show_title;
			auto_scale = other.auto_scale;
			align_x_scale = other.align_x_scale;
			align_y_scale = other.align_y_scale;
			legend_back_color = other.legend_back_color;
			legend_fore_color = other.legend_fore_color;
			layout = other.layout;
			location = other.location;
			font_size = other.font_size;
			// `GridSettings.CopyFrom` sets fields directly without raising events, so listeners
			// get exactly one notification, from the next line.
			XAxisGridSettings.CopyFrom(other.XAxisGridSettings);
			YAxisGridSettings.CopyFrom(other.YAxisGridSettings);
			SettingsChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Puts every setting back to its default.
		/// </summary>
		public void ResetSettings()
		{
			// For example, `line_width` goes back to 2, the legend to the top and the layout to
			// `ExplicitCol12`, and listeners are told once through `CopyFrom`.
			CopyFrom(new ChartAxes());
		}

		/// <summary>
		/// Writes the options to the file, numbers in the invariant culture.
		/// </summary>
		public void Save(string path)
		{
			// The invariant culture keeps numbers such as the line width written with a '.'
			// separator whatever the machine's locale, matching the parse in `Load`.
			CultureInfo culture = CultureInfo.InvariantCulture;
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(path, settings))
			{
				writer.WriteStartElement(SettingsRootName);
				// `bool.ToString` gives "True" or "False", which `bool.Parse` in `Load` reads
				// back.
				writer.WriteAttributeString("AllowCursors", allow_cursors.ToString());
				writer.WriteAttributeString("CursorSnapping", allow_cursor_snapping.ToString());
				writer.WriteAttributeString("CombineYAxes", combine_y_axes.ToString());
				writer.WriteAttributeString("ManualYAxisScaling", manual_y_axis_scaling.ToString());
				writer.WriteAttributeString("ShowPlotNames", show_plot_names.ToString());
				writer.WriteAttributeString("ShowLegend", show_legend.ToString());
				// Colours are stored as signed ARGB integers: `Color.White` becomes -1 and
				// `Color.Black` becomes -16777216; `Color.FromArgb` in `Load` rebuilds them.
				writer.WriteAttributeString("BackgroundColor", background_color.ToArgb().ToString(culture));
				writer.WriteAttributeString("PaneFillColor", pane_fill_color.ToArgb().ToString(culture));
				writer.WriteAttributeString("AxisColor", axis_color.ToArgb().ToString(culture));
				writer.WriteAttributeString("ChartFillColor", chart_fill_color.ToArgb().ToString(culture));
				writer.WriteAttributeString("TextColor", text_color.ToArgb().ToString(culture));
				writer.WriteAttributeString("ShowXAxis", show_x_axis.ToString());
				writer.WriteAttributeString("ShowYAxis", show_y_axis.ToString());
				// The "R" round-trip format makes `float.Parse` give back the same value; 2f is
				// written as "2".
				writer.WriteAttributeString("LineWidth", line_width.ToString("R", culture));
				writer.WriteAttributeString("AntiAlias", antialias.ToString());
				writer.WriteAttributeString("ShowTitle", show_title.ToString());
				writer.WriteAttributeString("AutoScale", auto_scale.ToString());
				writer.WriteAttributeString("AlignXScale", align_x_scale.ToString());
				writer.WriteAttributeString("AlignYScale", align_y_scale.ToString());
				writer.WriteAttributeString("LegendBackColor", legend_back_color.ToArgb().ToString(culture));
				writer.WriteAttributeString("LegendForeColor", legend_fore_color.ToArgb().ToString(culture));
				// Enums are written by member name, so renaming a `PaneLayout` or `LegendPos`
				// member stops older files from loading.
				writer.WriteAttributeString("Layout", layout.ToString());
				writer.WriteAttributeString("Location", location.ToString());
				writer.WriteAttributeString("FontSize", font_size.ToString("R", culture));
				// Each grid gets a child element whose attributes come from
				// `GridSettings.WriteXml`; `Load` finds them by these element names.
				writer.WriteStartElement("XAxisGrid");
				XAxisGridSettings.WriteXml(writer);
				writer.WriteEndElement();
				writer.WriteStartElement("YAxisGrid");
				YAxisGridSettings.WriteXml(writer);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Reads options written by Save.
		/// </summary>
		public static ChartAxes Load(string path)
		{
			CultureInfo culture = CultureInfo.InvariantCulture;
			XmlDocument document = new XmlDocument();
			// Throws if the file cannot be read or is not well-formed XML.
			document.Load(path);
			// The indexer returns the first child element with this name, or null if there is
			// none.
			XmlElement root = document[SettingsRootName];
			// Fields are set directly on a new instance that has no listeners yet, so no event is
			// raised while loading.
			ChartAxes options = new ChartAxes();
			// A missing or malformed attribute makes its `Parse` call throw, so `Load` either
			// returns a fully read object or none.
			options.allow_cursors = bool.Parse(root.GetAttribute("AllowCursors"));
			options.allow_cursor_snapping = bool.Parse(root.GetAttribute("CursorSnapping"));
			options.combine_y_axes = bool.Parse(root.GetAttribute("CombineYAxes"));
			options.manual_y_axis_scaling = bool.Parse(root.GetAttribute("ManualYAxisScaling"));
			options.show_plot_names = bool.Parse(root.GetAttribute("ShowPlotNames"));
			options.show_legend = bool.Parse(root.GetAttribute("ShowLegend"));
			options.background_color = Color.FromArgb(int.Parse(root.GetAttribute("BackgroundColor"), culture));
			options.pane_fill_color = Color.FromArgb(int.Parse(root.GetAttribute("PaneFillColor"), culture));
			options.axis_color = Color.FromArgb(int.Parse(root.GetAttribute("AxisColor"), culture));
			options.chart_fill_color = Color.FromArgb(int.Parse(root.GetAttribute("ChartFillColor"), culture));
			options.text_color = Color.FromArgb(int.Parse(root.GetAttribute("TextColor"), culture));
			options.show_x_axis = bool.Parse(root.GetAttribute("ShowXAxis"));
			options.show_y_axis = bool.Parse(root.GetAttribute("ShowYAxis"));
			options.line_width = float.Parse(root.GetAttribute("LineWidth"), culture);
			options.antialias = bool.Parse(root.GetAttribute("AntiAlias"));
			options.show_title = bool.Parse(root.GetAttribute("ShowTitle"));
			options.auto_scale = bool.Parse(root.GetAttribute("AutoScale"));
			options.align_x_scale = bool.Parse(root.GetAttribute("AlignXScale"));
			options.align_y_scale = bool.Parse(root.GetAttribute("AlignYScale"));
			options.legend_back_color = Color.FromArgb(int.Parse(root.GetAttribute("LegendBackColor"), culture));
			options.legend_fore_color = Color.FromArgb(int.Parse(root.GetAttribute("LegendForeColor"), culture));
			// `Enum.Parse` without the ignore-case flag needs the exact member name that `Save`
			// wrote.
			options.layout = (PaneLayout)Enum.Parse(typeof(PaneLayout), root.GetAttribute("Layout"));
			options.location = (LegendPos)Enum.Parse(typeof(LegendPos), root.GetAttribute("Location"));
			options.font_size = float.Parse(root.GetAttribute("FontSize"), culture);
			// If either grid element is absent, the indexer gives null and `ReadXml` fails on it.
			options.XAxisGridSettings.ReadXml(root["XAxisGrid"]);
			options.YAxisGridSettings.ReadXml(root["YAxisGrid"]);
			return options;
		}
	}

	//Class that handles the X and Y grid settings for the chart.
	public class GridSettings
	{
		/// <summary>
		/// By default grid lines are off and their labels are shown.
		/// </summary>
		private bool show_grid_lines;
		private bool show_grid_line_labels = true;

		//Constructor.
		internal GridSettings()
		{}

		//Event handler for settings updates.
		public event EventHandler SettingsChanged;

		private bool show_minor_grid_lines;

		public bool GetMajorEnabled() { return show_grid_lines; }
		/// <summary>
		/// Each setter raises `SettingsChanged` even when the value is unchanged, and `ChartAxes`
		/// forwards it.
		/// </summary>
		public void SetMajorEnabled(bool value) { show_grid_lines = value; SettingsChanged?.Invoke(this, EventArgs.Empty); }
		public bool GetMinorEnabled() { return show_minor_grid_lines; }
		public void SetMinorEnabled(bool value) { show_minor_grid_lines = value; SettingsChanged?.Invoke(this, EventArgs.Empty); }
		public bool GetShowLabels() { return show_grid_line_labels; }
		public void SetShowLabels(bool value) { show_grid_line_labels = value; SettingsChanged?.Invoke(this, EventArgs.Empty); }

		/// <summary>
		/// Raises no event; `ChartAxes.CopyFrom` sends a single notification after copying both
		/// grids.
		/// </summary>
		internal void CopyFrom(GridSettings other)
		{
			show_grid_lines = other.show_grid_lines;
			show_minor_grid_lines = other.show_minor_grid_lines;
			show_grid_line_labels = other.show_grid_line_labels;
		}

		internal void WriteXml(XmlWriter writer)
		{
			// These attribute names must match the ones `ReadXml` reads.
			writer.WriteAttributeString("Major", show_grid_lines.ToString());
			writer.WriteAttributeString("Minor", show_minor_grid_lines.ToString());
			writer.WriteAttributeString("Labels", show_grid_line_labels.ToString());
		}

		internal void ReadXml(XmlElement node)
		{
			// Like `ChartAxes.Load`, a missing or malformed attribute makes `bool.Parse` throw.
			show_grid_lines = bool.Parse(node.GetAttribute("Major"));
			show_minor_grid_lines = bool.Parse(node.GetAttribute("Minor"));
			show_grid_line_labels = bool.Parse(node.GetAttribute("Labels"));
		}
	}
}
