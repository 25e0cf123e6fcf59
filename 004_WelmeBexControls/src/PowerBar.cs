/*
 * Draws a vertical gauge whose gradient fill rises from the bottom in proportion to CurrentValue
 * between MinValue and MaxValue, with the rounded value and Units centred over it and a LabelText
 * caption strip across the top. Painting runs in two passes: OnPaintBackground fills the rounded
 * body and the caption strip, then OnPaint draws the value fill, redraws the outline over it and
 * writes the value text. Setters store a field and request a repaint, some of them through
 * ExecuteOnUIThread. Sizing and painting exceptions are caught and reported through the static
 * ErrorOccurred event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
  public class PowerBar : EditableControl
  {
    /// <summary>
    /// Share of the height given to the top caption strip, and also the factor that trims the top
    /// of the value fill in RenderClientRectangle.
    /// </summary>
    private const float RoundOffFactor = 0.15f;

    private IContainer components;

    /// <summary>
    /// Static, so one subscription receives size and paint failures from every PowerBar, with the
    /// failing instance as sender; with no subscriber the exception is dropped.
    /// </summary>
    public static event EventHandler<ExceptionEventArgs> ErrorOccurred;

    protected static void OnErrorOccurred(object sender, ExceptionEventArgs args)
    {
      var handler = ErrorOccurred;
      if (handler != null)
        handler(sender, args);
    }

    public PowerBar()
    {
      InitializeComponent();
    }

    private double _minValue;
    public double MinValue
    {
      get { return _minValue; }
      set
      {
        if (_minValue != value)
        {
          _minValue = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private double _maxValue = 100;
    public double MaxValue
    {
      get { return _maxValue; }
      set
      {
        if (_maxValue != value)
        {
          _maxValue = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private double _currentValue;
    public double CurrentValue
    {
      get { return _currentValue; }
      set
      {
        if (_currentValue != value)
        {
          _currentValue = value;
          // The clamp runs after the change test, so with MinValue 0 and MaxValue 100, setting 150
          // stores 100; the clamp is applied only in this setter.
          _currentValue = Math.Max(_currentValue, _minValue);
          _currentValue = Math.Min(_currentValue, _maxValue);
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private Color _backColor1 = Color.WhiteSmoke;
    public Color BackColor1
    {
      get { return _backColor1; }
      set
      {
        if (_backColor1 != value)
        {
          _backColor1 = value;
          Invalidate();
        }
      }
    }

    private Color _backColor2 = Color.Gray;
    public Color BackColor2
    {
      get { return _backColor2; }
      set
      {
        if (_backColor2 != value)
        {
          _backColor2 = value;
          Invalidate();
        }
      }
    }

    private LinearGradientMode _backGradientMode = LinearGradientMode.ForwardDiagonal;
    public LinearGradientMode BackGroundGradientMode
    {
      get { return _backGradientMode; }
      set
      {
        if (_backGradientMode != value)
        {
          _backGradientMode = value;
          Invalidate();
        }
      }
    }

    private Color _defaultForeColor1 = Color.DodgerBlue;
    public Color DefaultForeColor1
    {
      get { return _defaultForeColor1; }
      set { _defaultForeColor1 = value; }
    }

    private Color _foreColor1 = Color.DodgerBlue;
    public Color ForeColor1
    {
      get { return _foreColor1; }
      set
      {
        if (_foreColor1 != value)
        {
          _foreColor1 = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private Color _defaultForeColor2 = Color.Navy;
    public Color DefaultForeColor2
    {
      get { return _defaultForeColor2; }
      set { _defaultForeColor2 = value; }
    }

    private Color _foreColor2 = Color.Navy;
    public Color ForeColor2
    {
      get { return _foreColor2; }
      set
      {
        if (_foreColor2 != value)
        {
          _foreColor2 = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private Color _textColor1 = Color.Black;
    public Color TextColor1
    {
      get { return _textColor1; }
      set
      {
        if (_textColor1 != value)
        {
          _textColor1 = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private Color _textColor2 = Color.White;
    public Color TextColor2
    {
      get { return _textColor2; }
      set
      {
        if (_textColor2 != value)
        {
          _textColor2 = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    public override Color ForeColor
    {
      get { return base.ForeColor; }
      set
      {
        // The value becomes both stops of the value-fill gradient, so the fill turns a single
        // solid colour.
        ExecuteOnUIThread(() =>
        {
          ForeColor1 = value;
          ForeColor2 = value;
        });
      }
    }

    private Color _borderColor = Color.Black;
    public Color BorderColor
    {
      get { return _borderColor; }
      set
      {
        if (_borderColor != value)
        {
          _borderColor = value;
          Invalidate();
        }
      }
    }

    private LinearGradientMode _foreGradientMode = LinearGradientMode.Vertical;
    public LinearGradientMode ForeGroundGradientMode
    {
      get { return _foreGradientMode; }
      set
      {
        if (_foreGradientMode != value)
        {
          _foreGradientMode = value;
          Invalidate();
        }
      }
    }

    private string _units = "%";
    public string Units
    {
      get { return _units; }
      set
      {
        if (!string.Equals(_units, value))
        {
          _units = value;
          Invalidate();
        }
      }
    }

    private Color _labelForeColor = Color.White;
    public Color LabelForeColor
    {
      get { return _labelForeColor; }
      set
      {
        if (_labelForeColor != value)
        {
          _labelForeColor = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private Color _labelBackColor1 = Color.Black;
    public Color LabelBackColor1
    {
      get { return _labelBackColor1; }
      set
      {
        if (_labelBackColor1 != value)
        {
          _labelBackColor1 = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private Color _labelBackColor2 = Color.Gray;
    public Color LabelBackColor2
    {
      get { return _labelBackColor2; }
      set
      {
        if (_labelBackColor2 != value)
        {
          _labelBackColor2 = value;
          ExecuteOnUIThread(() => Invalidate());
        }
      }
    }

    private string _labelText;
    public string LabelText
    {
      get { return _labelText; }
      set
      {
        _labelText = value;
        // No equality check here, so every assignment calls ForceRedraw.
        ForceRedraw();
      }
    }

    public void ResetForeColors()
    {
      // Writing the fields directly gives one repaint for both colours instead of two, and none
      // when they already match the defaults.
      if (_foreColor1 != _defaultForeColor1 ||
          _foreColor2 != _defaultForeColor2)
      {
        _foreColor1 = _defaultForeColor1;
        _foreColor2 = _defaultForeColor2;
        ExecuteOnUIThread(() => Invalidate());
      }
    }

    /// <summary>
    /// Runs del on the thread that owns the handle: from another thread Invoke blocks the caller
    /// until the UI thread has run it, otherwise it runs inline.
    /// </summary>
    private void ExecuteOnUIThread(MethodInvoker del)
    {
      if (InvokeRequired)
        Invoke(new MethodInvoker(() => del()));
      else
        del();
    }

    /// <summary>
    /// Always strokes the rounded outline of DisplayRectangle; only with forBackground true does it
    /// also fill the body gradient and the caption strip, which lets OnPaint redraw just the border
    /// over the value fill.
    /// </summary>
    private void RenderDisplayRectangle(Graphics g, bool forBackground)
    {
      RectangleF rect = DisplayRectangle;

      // round off the shape of the border
      var ratio = 0.525f;
      using (var path = new GraphicsPath())
      {
        RenderRectangleRounded(path, rect, rect, ratio, 0.8f);
        if (forBackground)
        {
          using (var brush = new LinearGradientBrush(rect, _backColor1, _backColor2, _backGradientMode))
          {
            g.FillPath(brush, path);
          }

          // add the inside
          using (var path2 = new GraphicsPath())
          {
            var outerRect = rect;
            // Shrinks the height by 2 × 0.425, leaving 0.15 of it, and Y = 0 pins the strip to the
            // top; a height of 200 gives a strip from 0 to 30.
            rect.Inflate(0, -0.425f * rect.Height);
            rect.Y = 0;
            RenderRectangleRounded(path2, rect, outerRect, ratio, RoundOffFactor);

            using (var brush = new LinearGradientBrush(rect, _labelBackColor1, _labelBackColor2, _backGradientMode))
            {
              g.FillPath(brush, path2);
            }

            using (var pen = new Pen(_labelForeColor))
            {
              // The caption is centred in the strip; the same pen serves first as the text brush,
              // then, recoloured, as the strip outline.
              var size = g.MeasureString(_labelText, Font);
              var location = new PointF(0.5f*(rect.Width - size.Width), 0.5f*(rect.Height - size.Height));
              g.DrawString(_labelText, Font, pen.Brush, location);

              pen.Color = _borderColor;
              g.DrawPath(pen, path2);
            }
          }
        }

        using (var pen = new Pen(_borderColor))
        {
          g.DrawPath(pen, path);
        }
      }
    }

    private void RenderClientRectangle(Graphics g)
    {
      RectangleF clientRect = ClientRectangle;

      // Fraction of the range to fill: 0 at MinValue, 1 at MaxValue; at zero or below no fill is
      // drawn.
      var ratio = (float) ((_currentValue - _minValue)/(_maxValue - _minValue));
      if (ratio > 0)
      {
        var originalRect = clientRect;
        // Example, height 200, range 0 to 100, value 25: ratio 0.25 moves the rect down 150 and
        // makes it 50 high; offset is 0.5 × 50 × 0.15 = 3.75, so after the inflate and second
        // offset it runs from 157.5 to 200, trimming 7.5 off the top while the bottom stays put.
        clientRect.Offset(0f, (1f - ratio)*clientRect.Height);
        clientRect.Height *= ratio;
        clientRect.Inflate(-0.5f, 0);
        var offset = 0.5f*clientRect.Height*RoundOffFactor;
        clientRect.Inflate(0, -offset);
        clientRect.Offset(0f, offset);

        using (var path = new GraphicsPath())
        {
          var ratio2 = 0.1f;
          RenderRectangleRounded(path, clientRect, originalRect, ratio2, 0.8f);
          // The gradient spans the whole ClientRectangle rather than the fill, so each colour
          // stays at a fixed height whatever the value.
          using (var brush = new LinearGradientBrush(ClientRectangle, _foreColor1, _foreColor2, _foreGradientMode))
          {
            g.FillPath(brush, path);
          }
        }
      }

      RenderDisplayRectangle(g, false);

      // Math.Round rounds halves to even, so 2.5 shows as 2 and 3.5 as 4.
      var text = string.Format("{0} {1}", Math.Round(_currentValue), _units);
      var size2 = g.MeasureString(text, Font);
      var location = new PointF(0.5f*(ClientRectangle.Width - size2.Width), 0.5f*(ClientRectangle.Height - size2.Height));
      var rect = new RectangleF(location, size2);

      // TextColor2 is used once the fill's top is above the text's vertical middle; the ratio test
      // is needed because with no fill clientRect keeps its top at 0 and would otherwise always
      // pick TextColor2.
      using (Brush foreBrush = new SolidBrush(clientRect.Top < (rect.Top + (rect.Height / 2.0f)) && ratio > 0 ? _textColor2 : _textColor1))
      {
        g.DrawString(text, Font, foreBrush, rect);
      }
    }

    #region UI events

    protected override void OnSizeChanged(EventArgs e)
    {
      try
      {
        // Repaints the whole control at the new size instead of only newly exposed areas.
        Invalidate();
        base.OnSizeChanged(e);
      }
      catch (Exception ex)
      {
        OnErrorOccurred(this, new ExceptionEventArgs(ex));
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      try
      {
        base.OnPaint(e);
        // Runs after OnPaintBackground, so the fill covers the body gradient, and
        // RenderClientRectangle then restores the outline on top.
        RenderClientRectangle(e.Graphics);
      }
      catch (Exception ex)
      {
        OnErrorOccurred(this, new ExceptionEventArgs(ex));
      }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      try
      {
        base.OnPaintBackground(e);
        RenderDisplayRectangle(e.Graphics, true);
      }
      catch (Exception ex)
      {
        OnErrorOccurred(this, new ExceptionEventArgs(ex));
      }
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // PowerBar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.DoubleBuffered = true;
      this.Name = "PowerBar";
      this.ResumeLayout(false);
    }

    #endregion
  }
}
