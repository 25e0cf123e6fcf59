using WelmeBex.Resources;
using WelmeBex.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Linq;
using ZedGraph;

namespace Charting
{
  public partial class ChartControl : UserControl
  {
    private object syncRoot;

    [SuppressMessage(@"Microsoft.Usage", @"CA2213:DisposableFieldsShouldBeDisposed", 
      Justification = "This is set to a non-null value by the designer " +
        @"or in the constructor. It is considered to be disposed by the system.")]
    private WelmeBex.Interfaces.IErrorDisplay errorDisplay;
    private bool isUpdating;
    private List<ChartMarkers> panes;
    private float leftAxisWidth;
    private float rightAxisWidth;
    private bool showMarkers;
    private List<TextObj> textObjects;
    private bool isDragging;
    private bool isZoomed;
    private ChartAxes axes;
    private double defaultRange;
    [SuppressMessage(@"Microsoft.Usage", @"CA2213:DisposableFieldsShouldBeDisposed", 
      Justification = "This is set to a non-null value by the designer " +
        @"or in the constructor. It is considered to be disposed by the system.")]
    private System.ComponentModel.IContainer components;
  
    private ZedGraphControl graph;

    /// <summary>
    /// The curves shown on the chart.
    /// </summary>
    private List<ChartCurve> curves;

    /// <summary>
    /// Lets mouse moves and clicks redraw the chart at most once per interval.
    /// </summary>
    private Support.SyncGate redrawGate;

    private bool alg;
    private bool alh;
  
    
    public ChartControl() : this(1)
    {
    }
    [SuppressMessage(@"Microsoft.Usage", @"CA2214:DoNotCallOverridableMethodsInConstructors")]
    public ChartControl(int panes) 
    {
      // Each instance gets its own lock object, so locking on it never contends with other
      // controls or outside code.
      syncRoot = new object();
      curves = new List<ChartCurve>();
      this.panes = new List<ChartMarkers>();
      redrawGate = new Support.SyncGate(100);
      textObjects = new List<TextObj>();
      axes = new ChartAxes();
      defaultRange = 10.0;
      // Zero or negative pane counts are rejected only after the fields above are set, so the
      // throw happens before any graph setup.
      if (panes < 1)
      {
        throw new ArgumentException(Annotations.StringTable.GetText1510Len36());
      }
      
      InitializeComponent();
      using(Graphics g = CreateGraphics())
      {
        graph.MasterPane.SetLayout(g, PaneLayout.SingleColumn);
      }

      graph.MasterPane.InnerPaneGap = 0.0f;
      // The pane list is cleared before filling, so the master pane ends up holding exactly the
      // requested number of panes, e.g. panes = 3 gives three stacked GraphPane objects.
      graph.MasterPane.PaneList.Clear();
      while (graph.MasterPane.PaneList.Count < panes)
      {
        graph.MasterPane.Add(new GraphPane());
      }

      int m = 0;
      foreach (GraphPane gp in graph.MasterPane.PaneList)
      {
        gp.Border.IsVisible = false;
        gp.Chart.Fill = new Fill(Color.White);
        gp.Title.IsVisible = false;
        gp.YAxis.Title.IsVisible = false;
        gp.Margin.Bottom = 2;
        // Only panes after the first get a top margin, keeping the first pane flush with the top
        // while later panes sit 5 units below the one above.
        if (m > 0)
        {
          gp.Margin.Top = 5;
        }

        gp.XAxis.Scale.FontSpec.Size = 12f;
        gp.XAxis.Title.Gap = 0.0f;
        gp.Fill = new Fill(Color.WhiteSmoke);
        gp.Legend.Border.InflateFactor = 2.5f;
        gp.IsFontsScaled = false;
        // Automatic X scaling is turned off so the horizontal limits stay where the control sets
        // them.
        gp.XAxis.Scale.MinAuto = false;
        gp.XAxis.Scale.MaxAuto = false;
        gp.IsAlignGrids = true;
        // Markers are created in pane order, so index i in this.panes matches pane i in the master
        // pane list.
        this.panes.Add(new ChartMarkers(graph, axes, gp));
        m++;
      }

      alg = false;
      alh = false;
      // Pan and zoom both use the left button with no modifier keys.
      graph.PanButtons = MouseButtons.Left;
      graph.PanModifierKeys = Keys.None;
      graph.ZoomButtons = MouseButtons.Left;
      graph.ZoomModifierKeys = Keys.None;
      axes.SettingsChanged += OnAxesSettingsChanged;
      graph.IsShowContextMenu = false;
      graph.MouseClick += OnGraphMouse;
      graph.MouseMove += OnGraphMouse;
      graph.ZoomEvent += OnGraphZoomed;
      ShowLatestRange();
    }

    public override Color BackColor
    {
      get
      {
        return base.BackColor;
      }
      set { base.BackColor = value; }
    }

    protected override void OnResize(EventArgs e)
    {
      try
      {
        base.OnResize(e);
        if (axes.IsYAxisAutoScaled)
        {
          RescaleAndRedraw();
        }
      }
      catch (Exception ex)
      {
        ShowError(ex);
      }
    }

    /// <summary>
    /// Redraws the chart with the axis settings when they change.
    /// </summary>
    private void OnAxesSettingsChanged(object sender, EventArgs e)
    {
      try
      {
        ApplyAxes();
        ShowLatestRange();
      }
      catch (Exception ex)
      {
        ShowError(ex);
      }
    }

    /// <summary>
    /// Follows a drag with the left button, and redraws on a mouse move or click, at most once
    /// per interval of the gate.
    /// </summary>
    private void OnGraphMouse(object sender, MouseEventArgs e)
    {
      try
      {
        isDragging = e.Button == MouseButtons.Left;
        if (redrawGate.TryPass())
        {
          graph.Invalidate();
        }
      }
      catch (Exception ex)
      {
        ShowError(ex);
      }
    }

    /// <summary>
    /// After a zoom the X limits stay where the user put them instead of following the data.
    /// </summary>
    private void OnGraphZoomed(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
    {
      isZoomed = true;
    }

    private void ShowError(Exception ex)
    {
      if (errorDisplay != null)
      {
        errorDisplay.DisplayError(ex);
      }
    }

    /// <summary>
    /// Unless zoomed, shows the last defaultRange of X on every pane: from 0 to defaultRange
    /// until a curve passes it, then the range ending at the curves' last X. Then rescales and
    /// redraws.
    /// </summary>
    private void ShowLatestRange()
    {
      if (!isZoomed)
      {
        double max = defaultRange;
        foreach (GraphPane gp in graph.MasterPane.PaneList)
        {
          foreach (CurveItem curve in gp.CurveList)
          {
            if (curve.Points.Count > 0)
            {
              max = Math.Max(max, curve.Points[curve.Points.Count - 1].X);
            }
          }
        }

        foreach (GraphPane gp in graph.MasterPane.PaneList)
        {
          gp.XAxis.Scale.Min = max - defaultRange;
          gp.XAxis.Scale.Max = max;
        }
      }

      RescaleAndRedraw();
    }

    /// <summary>
    /// Rescales the axes to the control's size and redraws.
    /// </summary>
    private void RescaleAndRedraw()
    {
      graph.AxisChange();
      graph.Invalidate();
    }

    /// <summary>
    /// Puts the options of the axes onto every pane: colours, legend, labels and grid lines.
    /// </summary>
    private void ApplyAxes()
    {
      foreach (GraphPane gp in graph.MasterPane.PaneList)
      {
        gp.Fill = new Fill(axes.GetBackgroundColor());
        gp.Chart.Fill = new Fill(axes.GetChartAreaBackgroundColor());
        gp.Legend.IsVisible = axes.GetShowLegend();
        gp.Legend.Fill = new Fill(axes.GetLegendBackColor());
        gp.Legend.FontSpec.FontColor = axes.GetLegendForeColor();
        gp.XAxis.Title.IsVisible = axes.GetShowXLabel();
        gp.YAxis.Title.IsVisible = axes.GetShowYLabel();
        gp.XAxis.Scale.IsVisible = axes.GetShowXDataValuesValue();
        gp.YAxis.Scale.IsVisible = axes.GetShowYDataValuesValue();
        gp.XAxis.MajorGrid.IsVisible = axes.XAxisGridSettings.GetMajorEnabled();
        gp.XAxis.MinorGrid.IsVisible = axes.XAxisGridSettings.GetMinorEnabled();
        gp.YAxis.MajorGrid.IsVisible = axes.YAxisGridSettings.GetMajorEnabled();
        gp.YAxis.MinorGrid.IsVisible = axes.YAxisGridSettings.GetMinorEnabled();
        gp.XAxis.MajorGrid.Color = axes.GetGridColor();
        gp.YAxis.MajorGrid.Color = axes.GetGridColor();
        gp.XAxis.Color = axes.GetGridColor();
        gp.YAxis.Color = axes.GetGridColor();
      }
    }

    public void SetErrorDisplay(WelmeBex.Interfaces.IErrorDisplay display)
    {
      errorDisplay = display;
    }

    /// <summary>
    /// The options the panes are drawn with; a change to them redraws the chart.
    /// </summary>
    public ChartAxes GetPlotters()
    {
      return axes;
    }

    /// <summary>
    /// The number of panes, one a graph.
    /// </summary>
    public int PlotterCount()
    {
      return panes.Count;
    }

    /// <summary>
    /// Sets how much of X the chart shows, ending at the curves' last X.
    /// </summary>
    public void SetTimeWindow(TimeSpan window)
    {
      defaultRange = window.TotalSeconds;
      ShowLatestRange();
    }

    /// <summary>
    /// Removes every curve from every pane and starts a run of Plot calls that is drawn once, at
    /// EndAddPlotters.
    /// </summary>
    public void ClearPlotters()
    {
      lock (syncRoot)
      {
        isUpdating = true;
        curves.Clear();
        foreach (GraphPane gp in graph.MasterPane.PaneList)
        {
          gp.CurveList.Clear();
        }
      }
    }

    /// <summary>
    /// Shows the values as the curve, on the pane of the curve's PaneIndex; a curve already shown
    /// takes the new values in place.
    /// </summary>
    public void Plot(ChartCurve curve, IPointList values)
    {
      lock (syncRoot)
      {
        GraphPane gp = graph.MasterPane.PaneList[Math.Min(Math.Max(curve.PaneIndex, 0), graph.MasterPane.PaneList.Count - 1)];
        CurveItem item = gp.CurveList.Find(c => c.Tag == curve);
        if (item == null)
        {
          item = gp.AddCurve(curve.Title, values, curve.Color, SymbolType.None);
          item.Tag = curve;
          curves.Add(curve);
        }
        else
        {
          item.Points = values;
        }
      }

      if (!isUpdating)
      {
        ShowLatestRange();
      }
    }

    /// <summary>
    /// Ends a run of Plot calls that started with ClearPlotters, and draws them all at once.
    /// </summary>
    public void EndAddPlotters()
    {
      isUpdating = false;
      ShowLatestRange();
    }

    public void EnablePanning(bool enable)
    {
      graph.IsEnableHPan = enable;
      graph.IsEnableVPan = enable;
    }

    public void EnableZoom(bool enable)
    {
      graph.IsEnableHZoom = enable;
      graph.IsEnableVZoom = enable;
    }

    /// <summary>
    /// Leaves any zoom or pan and shows the last time window again.
    /// </summary>
    public void ResetView()
    {
      foreach (GraphPane gp in graph.MasterPane.PaneList)
      {
        gp.ZoomStack.Clear();
        gp.YAxis.Scale.MinAuto = true;
        gp.YAxis.Scale.MaxAuto = true;
      }

      isZoomed = false;
      ShowLatestRange();
    }

    public void Redraw()
    {
      ShowLatestRange();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && 
        components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }
  }
}
