/*
 * Specialises Gauge by passing fixed flags, true and false, to its constructor and adds nothing
 * beyond designer setup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
  public class TransparentGauge : Gauge
  {
    private IContainer components;

    /// <summary>
    /// Both arguments are constant, so every instance is built the same way.
    /// </summary>
    public TransparentGauge()
      : base(true, false)
    {

      InitializeComponent();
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
      // TransparentGauge
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
      this.Name = "TransparentGauge";
      this.Size = new System.Drawing.Size(272, 245);
      this.ResumeLayout(false);

    }

    #endregion

  }
}
