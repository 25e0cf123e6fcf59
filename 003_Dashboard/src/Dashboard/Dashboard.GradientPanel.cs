/*
 * Panel whose background is a mirrored vertical gradient: the top half blends from BackColor to
 * SecondaryColor and the bottom half back again, so SecondaryColor forms a band across the middle.
 * Double buffering and a repaint on every resize keep the gradient stretched to the current size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dashboard {
  public class GradientPanel : Panel {
    #region Members
    private Color m_secondaryColor = SystemColors.Control;
    #endregion

    public GradientPanel() : base() {
      this.DoubleBuffered = true;
    }

    #region Properties
    public Color SecondaryColor {
      get { return m_secondaryColor; }
      set { m_secondaryColor = value; }
    }
    #endregion

    #region Event Handlers
    protected override void OnSizeChanged(EventArgs e) {
      base.OnSizeChanged(e);

      Invalidate();
    }

    protected override void OnPaintBackground(PaintEventArgs e) {
      try {
        // A zero-sized rectangle would make LinearGradientBrush throw, so nothing is painted in
        // that case.
        if (DisplayRectangle.Width == 0 || DisplayRectangle.Height == 0)
          return;

        var graphics = e.Graphics;

        var drawRectangle = new RectangleF(0, 0, DisplayRectangle.Width, DisplayRectangle.Height / 2f);
        using (var topBrush = new LinearGradientBrush(drawRectangle, this.BackColor, this.SecondaryColor, LinearGradientMode.Vertical))
          graphics.FillRectangle(topBrush, drawRectangle);

        // The halves use float division, so an odd height such as 101 splits at 50.5 with no gap
        // between them.
        drawRectangle = new RectangleF(0, DisplayRectangle.Height / 2f, DisplayRectangle.Width, DisplayRectangle.Height / 2f);
        using (var bottomBrush = new LinearGradientBrush(drawRectangle, this.SecondaryColor, this.BackColor, LinearGradientMode.Vertical))
          graphics.FillRectangle(bottomBrush, drawRectangle);
      } catch { }
    }
    #endregion
  }
}
