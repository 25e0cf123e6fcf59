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
	}
}
