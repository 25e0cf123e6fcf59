/*
 * Draws a transparent dashboard label that paints its own text at one of nine alignment positions
 * and is not bound to any data. OnPaint measures the text and turns the chosen alignment into a
 * drawing point. The background is transparent, so a change to the text, size, alignment or (in
 * design time) location invalidates both the label and the matching area of its parent. WriteXml
 * and ReadXml store and restore the text, font, alignment and fore color under element names read
 * from PayloadLoader. Clone copies these settings into a new label through
 * FontTextConverter.CopyViaXml. Layout lazily creates an AlignedLabelProperties object that edits
 * the label through its public members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using App;
using HostEvents;
using WelmeBex.Controls;
using WelmeBex.Resources.CustomDashboard;

namespace Dashboard {
  internal class AlignedLabel : EditableControl, IDataView, IConfigurable, IThemable, IDisposable {
    /// <summary>
    /// Read by OnPaint to pick the drawing point. The constructor sets it to MiddleCenter and the
    /// TextAlignment setter or ReadXml can change it.
    /// </summary>
    private ContentAlignment alignment;
    private IContainer components;

    public AlignedLabel() : base() {
      alignment = ContentAlignment.MiddleCenter;

      this.InitializeComponent();

      // With a transparent background the parent shows through, which is why the repaint helpers
      // below invalidate the parent as well.
      this.BackColor = Color.Transparent;
      this.Text      = PayloadLoader.ReadText504Len10();
    }

    public System.Drawing.ContentAlignment TextAlignment {
      get { return alignment; }
      set {
        alignment = value;

        this.Invalidate();

        if (base.Parent != null) base.Parent.Invalidate();
      }
    }

    /// <summary>
    /// At run time a move causes no explicit repaint here; only design time invalidates the area at
    /// the new location.
    /// </summary>
    protected override void OnLocationChanged(EventArgs e) {
      base.OnLocationChanged(e);

      if (DesignTime) {
        RefreshArea();
      }
    }

    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);

      using (Brush foreColorBrush = new SolidBrush(this.ForeColor)) {
        // The measured size sets the offset. For a client width of 120 and a text width of 40,
        // Center gives X = (120 - 40) / 2 = 40 and Right gives X = 80. Text wider than the control
        // gives a negative X and is cut off on the left.
        SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);

        PointF point = new PointF();
        switch (this.alignment) {
          case global::System.Drawing.ContentAlignment.BottomCenter:
          case global::System.Drawing.ContentAlignment.MiddleCenter:
          case global::System.Drawing.ContentAlignment.TopCenter:
            point.X = (base.ClientRectangle.Width - textSize.Width) / 2;
            break;
          case global::System.Drawing.ContentAlignment.BottomLeft:
          case global::System.Drawing.ContentAlignment.MiddleLeft:
          case global::System.Drawing.ContentAlignment.TopLeft:
            point.X = 0;
            break;
          case global::System.Drawing.ContentAlignment.BottomRight:
          case global::System.Drawing.ContentAlignment.MiddleRight:
          case global::System.Drawing.ContentAlignment.TopRight:
            point.X = base.ClientRectangle.Width - textSize.Width;
            break;
        }
        // For a client height of 25 and a text height of 13, Middle gives Y = 6 and Bottom gives Y
        // = 12, since the client rectangle starts at 0.
        switch (this.alignment) {
          case ContentAlignment.BottomLeft:
          case ContentAlignment.BottomCenter:
          case ContentAlignment.BottomRight:
            point.Y = base.ClientRectangle.Bottom - textSize.Height;
            break;
          case ContentAlignment.MiddleLeft:
          case ContentAlignment.MiddleCenter:
          case ContentAlignment.MiddleRight:
            point.Y = (base.ClientRectangle.Height - textSize.Height) / 2;
            break;
          case ContentAlignment.TopLeft:
          case ContentAlignment.TopCenter:
          case ContentAlignment.TopRight:
            point.Y = 0;
            break;
        }

        e.Graphics.DrawString(this.Text, this.Font, foreColorBrush, point);
      }
    }

    protected override void OnSizeChanged(EventArgs e) {
      base.OnSizeChanged(e);

      RefreshArea();
    }

    public IDataView Clone() {
      // The XML copy carries text, font, alignment and color but no size, so the size is copied on
      // the next step.
      AlignedLabel copiedItem = new AlignedLabel();

      FontTextConverter.CopyViaXml(this, copiedItem);

      copiedItem.Size = base.Size;

      return copiedItem;
    }

    public void SetText(String s) {
      // Setting the same text again does nothing and triggers no repaint.
      if (this.Text != s) {
        this.Text = s;

        RefreshArea();
      }
    }

    /// <summary>
    /// Repaints the label, then the parent area under it. The client rectangle is offset by Left
    /// and Top to get parent coordinates, so a 120x25 label at (10, 20) invalidates the parent
    /// rectangle (10, 20, 120, 25).
    /// </summary>
    private void RefreshArea() {
      this.Invalidate();

      if (base.Parent != null) {
        Rectangle rect = base.ClientRectangle;
        rect.Offset(base.Left, base.Top);
        base.Parent.Invalidate(rect);
      }
    }

    public virtual string Heading {
      get { return Strings.ItemName_Label; }
    }

    public virtual string Caption {
      // Combines the heading and the current text with a format string read from PayloadLoader.
      get { return String.Format(PayloadLoader.ReadNameFormatText(), Heading, this.Text); }
    }

    /// <summary>
    /// The label shows fixed text, so it reports no data source and ignores any value assigned.
    /// </summary>
    public virtual DataMapping ValueSource {
      get { return null; }
      set { }
    }

    public virtual void ApplyTheme(IAppContext pb) { }

    /// <summary>
    /// Writes four elements in this order: text, font (culture-formatted), alignment as its enum
    /// name, and fore color. ReadXml matches the same element names.
    /// </summary>
    public virtual void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
      writer.WriteStartElement(PayloadLoader.ReadText88Len8());
        writer.WriteString(Text);
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadFontElementText());
        writer.WriteString(FontTextConverter.FontToString(Font, culture));
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText32158Len18());
        writer.WriteString(this.alignment.ToString());
      writer.WriteEndElement();

      writer.WriteStartElement(PayloadLoader.ReadText21142Len18());
        writer.WriteString(ColorTableBase.FormatColor(ForeColor));
      writer.WriteEndElement();
    }

    /// <summary>
    /// Child elements may come in any order. Names that match none of the four are skipped, and
    /// missing elements leave the current values. An alignment name that is not a ContentAlignment
    /// member makes Enum.Parse throw.
    /// </summary>
    public virtual void ReadXml(XmlNode node, System.Globalization.CultureInfo culture) {
      foreach (XmlNode childNode in node) {
        string name = childNode.Name;
        if (name == PayloadLoader.ReadText88Len8()) {
          this.Text = childNode.InnerText;
        }
        else if (name == PayloadLoader.ReadFontElementText()) {
          this.Font = FontTextConverter.FontFromString(childNode.InnerText, culture);
        }
        else if (name == PayloadLoader.ReadText32158Len18()) {
          this.alignment = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), childNode.InnerText);
        }
        else if (name == PayloadLoader.ReadText21142Len18()) {
          this.ForeColor = ColorTableBase.ParseColor(childNode.InnerText);
        }
      }
    }

    public Control Panel {
      get { return this; }
    }

    private ControlGeometryBase descriptor = null;
    /// <summary>
    /// Created on first access and reused, so every caller edits through the same properties
    /// object.
    /// </summary>
    public virtual ControlGeometryBase Layout {
      get {
        if (descriptor == null) descriptor = new AlignedLabelProperties(this);

        return descriptor;
      }
    }

    public void Configure(Skin pf) { }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.Name = PayloadLoader.ReadText48004Len22();
      this.Size = new Size(120, 25);
      this.ResumeLayout(false);
    }
  }
}
