/*
 * Shows an on or off LED as a 16 × 16 image in a PictureBox; IsOn is the only state and selects
 * which image is displayed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Controls.Properties;

namespace WelmeBex.Controls
{
  public class VirtualLED : UserControl
  {
    private bool _isOn;

    private IContainer components;
    private PictureBox ledPictureBox;

    public VirtualLED()
    {
      InitializeComponent();
    }

    public bool IsOn
    {
      get
      {
        return _isOn;
      }
      set
      {
        _isOn = value;
        // The image is reassigned on every set, even for an unchanged value; the designer starts
        // with the off image, matching _isOn false.
        ledPictureBox.Image = _isOn ? Properties.Resources.VirtualLEDOn16x16 : Properties.Resources.VirtualLEDOff16x16;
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
      this.components = new System.ComponentModel.Container();
      this.ledPictureBox = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // ledPictureBox
      // 
      this.ledPictureBox.Image = global::WelmeBex.Controls.Properties.Resources.VirtualLEDOff16x16;
      this.ledPictureBox.Location = new System.Drawing.Point(0, 0);
      this.ledPictureBox.Name = "ledPictureBox";
      this.ledPictureBox.Size = new System.Drawing.Size(16, 16);
      this.ledPictureBox.TabIndex = 0;
      this.ledPictureBox.TabStop = false;
      // 
      // VirtualLED
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ledPictureBox);
      this.Name = "VirtualLED";
      this.Size = new System.Drawing.Size(16, 16);
      ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
