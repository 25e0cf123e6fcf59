/*
 * Paints a rounded, gradient-filled label with an optional title band at the top and centred text
 * below. The body, title band and border are rendered into the cached bitmap _bgImage by
 * PaintBackground and copied onto each background paint; the bitmap is rebuilt only when m_isDirty
 * is set, as OnSizeChanged does, or when none exists yet. Title and text are drawn on every
 * OnPaint over that image. Paint and size errors go to the static ErrorOccurred event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
  public class RoundedLabel : EditableControl
  {
    /// <summary>
    /// Cached background sized to DisplayRectangle when built; each rebuild disposes the previous
    /// bitmap and replaces it.
    /// </summary>
    private Bitmap _bgImage;

    private IContainer components;

    public static event EventHandler<ExceptionEventArgs> ErrorOccurred;

    protected static void OnErrorOccurred(object sender, ExceptionEventArgs args)
    {
      var handler = ErrorOccurred;
      if (handler != null)
        handler(sender, args);
    }

    public RoundedLabel()
    {
      InitializeComponent();
      DoubleBuffered = true;
      // Through the BackColor override this also sets BackColor1 and BackColor2 to Transparent,
      // replacing their WhiteSmoke and Gray defaults, so a visible gradient needs them set
      // afterwards.
      BackColor = Color.Transparent;
    }

    private int _borderWidth = 4;
    public int BorderWidth
    {
      get { return _borderWidth; }
      set
      {
        if (_borderWidth != value)
        {
          _borderWidth = value;
          ForceRedraw();
        }
      }
    }

    private Color _borderColor1 = Color.Gray;
    public Color BorderColor1
    {
      get { return _borderColor1; }
      set
      {
        if (_borderColor1 != value)
        {
          _borderColor1 = value;
          ForceRedraw();
        }
      }
    }

    private Color _borderColor2 = Color.Black;
    public Color BorderColor2
    {
      get { return _borderColor2; }
      set
      {
        if (_borderColor2 != value)
        {
          _borderColor2 = value;
          ForceRedraw();
        }
      }
    }

    private string _displayText = "0";
    public string DisplayText
    {
      get { return _displayText; }
      set
      {
        if (!string.Equals(_displayText, value))
        {
          _displayText = value;
          // Invalidate is enough here because the text is drawn in OnPaint, not into the cached
          // background.
          Invalidate();
        }
      }
    }

    public override string Text
    {
      get { return base.Text; }
      set
      {
        base.Text = value; 
        // Reads back base.Text rather than value so DisplayText matches whatever the base stored.
        DisplayText = base.Text;
      }
    }

    /// <summary>
    /// Optionally supply title text to be fitted at the top edge
    /// of the RoundedLabel
    /// </summary>
    private string _titleText;
    public string TitleText
    {
      get { return _titleText; }
      set
      {
        if (_titleText != value)
        {
          _titleText = value;
          ForceRedraw();
        }
      }
    }

    private Font _titleFont;
    public Font TitleFont
    {
      get { return _titleFont; }
      // No redraw on change; the title text picks up the new font at the next paint.
      set { _titleFont = value; }
    }

    private Color _titleColor;
    public Color TitleColor
    {
      get { return _titleColor; }
      set
      {
        if (_titleColor != value)
        {
          _titleColor = value;
          ForceRedraw();
        }
      }
    }

    private Color _titleBackColor1 = Color.Black;
    public Color TitleBackColor1
    {
      get { return _titleBackColor1; }
      set
      {
        if (_titleBackColor1 != value)
        {
          _titleBackColor1 = value;
          ForceRedraw();
        }
      }
    }

    private Color _titleBackColor2 = Color.Gray;
    public Color TitleBackColor2
    {
      get { return _titleBackColor2; }
      set
      {
        if (_titleBackColor2 != value)
        {
          _titleBackColor2 = value;
          ForceRedraw();
        }
      }
    }

    private LinearGradientMode _titleGradientMode = LinearGradientMode.ForwardDiagonal;
    public LinearGradientMode TitleGradientMode
    {
      get { return _titleGradientMode; }
      set
      {
        if (_titleGradientMode != value)
        {
          _titleGradientMode = value;
          ForceRedraw();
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
          ForceRedraw();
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
          ForceRedraw();
        }
      }
    }

    /// <summary>
    /// Set the initial gradient color and let it translate to all constituents
    /// of the image.
    /// </summary>
    public override Color BackColor
    {
      get { return base.BackColor; }
      set
      {
        base.BackColor = value;
        BackColor1 = value;
        BackColor2 = value;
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
          ForceRedraw();
        }
      }
    }

    private LinearGradientMode _gradientMode = LinearGradientMode.ForwardDiagonal;
    public LinearGradientMode GradientMode
    {
      get { return _gradientMode; }
      set
      {
        if (_gradientMode != value)
        {
          _gradientMode = value;
          ForceRedraw();
        }
      }
    }

    private bool DrawTitle
    {
      // A title band is drawn only with both a font and non-empty text; otherwise the body fills
      // the whole control.
      get { return _titleFont != null && !string.IsNullOrEmpty(_titleText); }
    }

    #region UI events

    protected override void OnParentBackColorChanged(EventArgs e)
    {
      try
      {
        // The control is transparent by default, so the parent's colour shows through and must be
        // repainted.
        Invalidate();
        base.OnParentBackColorChanged(e);
      }
      catch (Exception ex)
      {
        OnErrorOccurred(this, new ExceptionEventArgs(ex));
      }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      try
      {
        base.OnSizeChanged(e);
        // Marks the cached background stale so PaintBackground rebuilds it at the new size.
        m_isDirty = true;
        Invalidate();
      }
      catch (Exception ex)
      {
        OnErrorOccurred(this, new ExceptionEventArgs(ex));
      }
    }

    private static void PaintInit(Graphics g)
    {
      g.SmoothingMode = SmoothingMode.AntiAlias;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      try
      {
        base.OnPaint(e);

        PaintInit(e.Graphics);

        PaintText(e.Graphics);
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
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        PaintBackground(e.Graphics);
      }
      catch (Exception ex)
      {
        OnErrorOccurred(this, new ExceptionEventArgs(ex));
      }
    }

    #endregion

    private void PaintBackground(Graphics g)
    {
      if (m_isDirty || _bgImage == null)
      {
        if (_bgImage != null) _bgImage.Dispose();
        // A zero width or height makes the Bitmap constructor throw, which OnPaintBackground
        // catches and raises through ErrorOccurred.
        _bgImage = new Bitmap(DisplayRectangle.Width, DisplayRectangle.Height);

        using (var g2 = Graphics.FromImage(_bgImage))
        {
          g2.SmoothingMode = SmoothingMode.AntiAlias;

          var outerRect = DisplayRectangle;

          Color c1, c2;
          LinearGradientMode gradientMode;

          var rect = new Rectangle();
          var ratio = 0.0f;
          var titleHeight = new SizeF();

          if (DrawTitle)
          {
            // Measure title
            titleHeight = g2.MeasureString(_titleText, _titleFont);
            // Example: a title measured at 60 × 15 with BorderWidth 4 gives 17, so rect is 60 ×
            // 34; rect only bounds the gradient, which tiles across the larger body.
            titleHeight.Height += (_borderWidth / 2.0f);
            c1 = _titleBackColor1;
            c2 = _titleBackColor2;
            gradientMode = _titleGradientMode;
            ratio = 0.525f;
            rect = new Rectangle(0, 0, (int)(titleHeight.Width), 2 * (int)titleHeight.Height);
          }
          else
          {
            c1 = _backColor1;
            c2 = _backColor2;
            gradientMode = _gradientMode;
            rect = DisplayRectangle;
            ratio = 1f;
          }

          // First pass fills the whole body, in title colours when there is a title and in body
          // colours otherwise.
          using (var brush = new LinearGradientBrush(rect, c1, c2, gradientMode))
          {
            using (var pen = new Pen(brush))
            {
              // skip the outline when a border will be drawn
              PaintRects(g2, pen, outerRect, ratio, false, _borderWidth > 0);
            }
          }

          if (DrawTitle)
          {
            // Fill the area below the title
            var innerRect = outerRect;
            // With titleHeight 17, (int)17/2 = 8: the height shrinks by 16 and the offset moves
            // the top down to 16 with the bottom unchanged, leaving the title colours visible only
            // in the top band.
            innerRect.Inflate(0, -((int)titleHeight.Height/2));
            innerRect.Offset(0, (int)(titleHeight.Height / 2));

            using (var brush = new LinearGradientBrush(innerRect, _backColor1, _backColor2, _gradientMode))
            {
              using (var pen = new Pen(brush))
              {
                PaintRects(g2, pen, innerRect, 0.525f, false, false);
              }
            }
          }

          // Drawn last so the border lies over both fills.
          if (_borderWidth > 0)
          {
            using (var brush = new LinearGradientBrush(rect, c1, c2, gradientMode))
            {
              using (var pen = new Pen(brush))
              {
                PaintRects(g2, pen, outerRect, ratio, true, false);
              }
            }
          }
        }

        m_isDirty = false;
      }
      g.DrawImage(_bgImage, DisplayRectangle);
    }

    private void PaintRects(Graphics g, Pen pen, RectangleF rect, float ratio, bool forBorder, bool skipOutline)
    {
      using (var path = new GraphicsPath())
      {
        // if we're not painting the border we need to inset the rectangle
        if (!forBorder && (_borderWidth > 0))
        {
          // Integer division: BorderWidth 4 insets by 1 on each side, 1 or 2 by 0; the fills
          // shrink so the wide border stroke, centred on the unshrunk path, covers their edge.
          rect.Inflate(-_borderWidth/3, -_borderWidth/3);
        }

        RenderRectangleRounded(path, rect, ratio);

        if (forBorder)
        {
          // The border is a BorderWidth-wide stroke with a diagonal gradient from BorderColor1 to
          // BorderColor2, centred on the path so half of it falls outside.
          using (var brush = new LinearGradientBrush(rect, _borderColor1, BorderColor2, LinearGradientMode.ForwardDiagonal))
          {
            using (var pen2 = new Pen(brush))
            {
              pen2.Width = _borderWidth;
              g.DrawPath(pen2, path);
            }
          }
        }
        else
        {
          g.FillPath(pen.Brush, path);

          // A thin BorderColor outline goes around the fill unless the caller asks to skip it.
          if (!skipOutline)
          {
            using (Pen pen2 = new Pen(_borderColor))
            {
              g.DrawPath(pen2, path);
            }
          }
        }
      }
    }

    private void PaintText(Graphics g)
    {
      using (Pen pen = new Pen(_titleColor))
      {
        // Get the height of the Title, to be offset so the Text is centered
        var offset = 0.0f;
        if (DrawTitle)
        {
          var titleHeight = g.MeasureString(_titleText, _titleFont);
          // Centred horizontally and placed BorderWidth/2 below the top, inside the band built in
          // PaintBackground.
          var center = new PointF(0.5f*(DisplayRectangle.Width - titleHeight.Width),_borderWidth/2.0f);
          g.DrawString(_titleText, _titleFont, pen.Brush, center);
          // Pushes the main text down by half the title height; for a 98 × 53 control, text 20 ×
          // 13 and title 14 high, the text lands at (39, 27).
          offset = titleHeight.Height*0.5f;
        }

        // Now the regular Text
        pen.Color = ForeColor;
        var size = g.MeasureString(_displayText, Font);
        var location = new PointF(0.5f*(DisplayRectangle.Width - size.Width), 0.5f * (DisplayRectangle.Height - size.Height) + offset);
        g.DrawString(_displayText, Font, pen.Brush, location);
      }
    }

    /// <summary>
    /// Walk the container hierarchy of Controls and invoke Invalidate() 
    /// to get all contained RoundedLabel controls repainted based on the 
    /// current containers attributes
    /// </summary>
    public static void InvalidateLabelsRecursively(Control control)
    {
      // Checks direct children only: a RoundedLabel is invalidated without searching its own
      // children, while any other control is descended depth-first.
      foreach (Control item in control.Controls)
      {
        if (item is RoundedLabel)
          item.Invalidate();
        else
          InvalidateLabelsRecursively(item);
      }
    }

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
      // RoundedLabel
      // 
      this.Name = "RoundedLabel";
      this.Size = new System.Drawing.Size(98, 53);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
