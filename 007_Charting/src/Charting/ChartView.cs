using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using ZedGraph;
using WelmeBex.OBD2;
using System.ComponentModel;
using WelmeBex.Utilities;

namespace Charting
{
	/// <summary>
	/// Maintains a ZedGraph rendering for R1Client.
	/// </summary>
	public partial class ChartView : UserControl
	{
		ChartSettings _settings = new ChartSettings();
		IErrorDisplay _errorDisplay;
		IContainer components;
		/// <summary>
		/// The ZedGraph wrapped by this control.
		/// </summary>
		ZedGraphControl _zedGraph;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ChartView()
		{
			// The designer code must run first, since every later line reads _zedGraph and its
			// pane list.
			InitializeComponent();

			// The image will be dynamic, so disallow zooming in.
			_zedGraph.IsEnableZoom = false;

			// Only panes present at construction get these settings; a pane added later keeps
			// ZedGraph's defaults.
			foreach (var pane in _zedGraph.MasterPane.PaneList)
			{
				pane.Title.IsVisible = false;
				pane.Legend.Border.InflateFactor = 2.5f;

				// Causes blank corner at upper-right hand corner of chart.  Blank corner is a bug.
				pane.IsFontsScaled = false;
				pane.Legend.IsVisible = false;
			}

			// Starts the graph in its idle state until data arrives.
			MarkGraphAsIdle();

			// Changes to the settings raise SettingsChanged, which OnSettingsChanged handles.
			_settings.SettingsChanged += new EventHandler(OnSettingsChanged);
		}

		/// <summary>
		/// Clears the curves and marks of every pane, so the graph shows only its empty axes.
		/// </summary>
		private void MarkGraphAsIdle()
		{
			foreach (var pane in _zedGraph.MasterPane.PaneList)
			{
				pane.CurveList.Clear();
				pane.GraphObjList.Clear();
			}

			_zedGraph.AxisChange();
			_zedGraph.Invalidate();
		}

		/// <summary>
		/// Redraws the graph with the changed settings.
		/// </summary>
		private void OnSettingsChanged(object sender, EventArgs e)
		{
			try
			{
				_zedGraph.AxisChange();
				_zedGraph.Invalidate();
			}
			catch (Exception ex)
			{
				if (_errorDisplay != null)
				{
					_errorDisplay.DisplayError(ex);
				}
			}
		}

		/// <summary>
		/// Method called to clean up any resources used by this control.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Only managed disposal releases the container; finalizer runs skip it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		public void SetErrorDisplay(IErrorDisplay errorDisplay)
		{
			_errorDisplay = errorDisplay;
		}

		/// <summary>
		/// The settings the chart is drawn with.
		/// </summary>
		public ChartSettings GetPlot()
		{
			return _settings;
		}

		/// <summary>
		/// Removes every series, leaving the empty axes.
		/// </summary>
		public void ClearSeries()
		{
			MarkGraphAsIdle();
		}

		/// <summary>
		/// Draws the series on the pane with the given index: its points over dates from MinDate to
		/// MaxDate, as bars or a line as the settings' chart type says, in the series' colours.
		/// </summary>
		public void AddSeries(SeriesData series, int paneIndex)
		{
			GraphPane pane = _zedGraph.MasterPane.PaneList[paneIndex];
			pane.Fill = new Fill(_settings.BackColor);
			pane.Chart.Fill = new Fill(_settings.GraphBackColor);
			pane.Title.Text = series.Title;
			pane.Title.IsVisible = !string.IsNullOrEmpty(series.Title);
			pane.XAxis.Type = AxisType.Date;
			pane.XAxis.Scale.Min = new XDate(series.MinDate);
			pane.XAxis.Scale.Max = new XDate(series.MaxDate);
			pane.YAxis.Title.Text = series.GetStyle() == null ? string.Empty : series.GetStyle().ToString();

			if (_settings.ChartType == ChartType.Bar)
			{
				BarItem bar = pane.AddBar(series.Title, series.GetPoints(), series.GetLineColor());
				bar.Bar.Fill = new Fill(series.GetFillColor());
			}
			else
			{
				LineItem line = pane.AddCurve(series.Title, series.GetPoints(), series.GetLineColor(), _settings.ShowPoints ? SymbolType.Circle : SymbolType.None);
				if (_settings.ChartType == ChartType.LineArea)
				{
					line.Line.Fill = new Fill(series.GetFillColor());
				}
			}

			_zedGraph.AxisChange();
			_zedGraph.Invalidate();
		}
	}
}
