using System;
using System.Collections.Generic;
using ZedGraph;
using System.Drawing;

namespace Charting
{
	/// <summary>
	/// Encapsulates the data to plot in the ChartView.
	/// </summary>
	public class SeriesData
	{
		/// <summary>
		/// The data to plot on the chart.
		/// </summary>
		private PointPairList _testResults = new PointPairList();

		/// <summary>
		/// Color of the T1 series.
		/// </summary>
		private Color _colorT1 = Color.Navy;         

		/// <summary>
		/// Color of the T2 series.
		/// </summary>
		private Color _colorT2 = Color.DodgerBlue;       

		/// <summary>
		/// The dates whose X-Axis labels are to 
		/// be colored green.
		/// </summary>
		private List<DateTime> _dates = new List<DateTime>();

		/// <summary>
		/// Sets the range of dates to plot on the X-Axis.
		/// </summary>
		public DateTime MinDate { get; set; }

		/// <summary>
		/// Sets the range of dates to plot on the X-Axis.
		/// </summary>
		public DateTime MaxDate { get; set; }

		/// <summary>
		/// Sets the title of the graph.
		/// </summary>
		public string Title { get; set; }

		private Forms2.AxisTitle _style;

		private HostEvents.GroupingPeriod _grouping;

		/// <summary>
		/// Sets the quantity and unit the values are in, shown on the Y axis.
		/// </summary>
		public void SetStyle(Forms2.AxisTitle style)
		{
			_style = style;
		}

		internal Forms2.AxisTitle GetStyle()
		{
			return _style;
		}

		/// <summary>
		/// Sets the period each point stands for.
		/// </summary>
		public void SetGrouping(HostEvents.GroupingPeriod grouping)
		{
			_grouping = grouping;
		}

		public HostEvents.GroupingPeriod GetGrouping()
		{
			return _grouping;
		}

		public void SetLineColor(Color color)
		{
			_colorT1 = color;
		}

		public void SetFillColor(Color color)
		{
			_colorT2 = color;
		}

		internal Color GetLineColor()
		{
			return _colorT1;
		}

		internal Color GetFillColor()
		{
			return _colorT2;
		}

		/// <summary>
		/// Adds a point at the date, its X stored as a ZedGraph date.
		/// </summary>
		public void AddPoint(DateTime date, double value)
		{
			_testResults.Add(new XDate(date), value);
		}

		internal PointPairList GetPoints()
		{
			return _testResults;
		}
	}
	/// <summary>
	/// TextObj derived class to support setting placement on the Y2 axis.
	/// </summary>
	public class IsY2TextObj : TextObj
	{
		/// <summary>
		/// Is it on the Y2 axis (as opposed to the primary Y axis)?
		/// </summary>
		internal bool IsY2Axis { get; set; }       
	}
}
