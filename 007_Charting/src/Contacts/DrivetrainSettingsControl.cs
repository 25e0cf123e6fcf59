/*
 * A Windows Forms drivetrain settings control that builds its designer layout, then sets its label
 * and group-box captions from localized resource strings, and releases its component container
 * when disposed.
 */
namespace Contacts
{
  using System.Windows.Forms;
  using System.ComponentModel;
  using WelmeBex.Resources;
  using WelmeBex.Resources.General;
  using WelmeBex.Utilities;
  using WelmeBex.Interfaces;

  public partial class DrivetrainSettingsControl : UserControl, IApplyResources
  {
    private IErrorDisplay _errorDisplay;
    /// <summary>
    /// Container for designer-managed components; it may be null, so Dispose checks it before use.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel _mainTablePanel;
    private TableLayoutPanel _numGearsTablePanel;
    private Label _gearsLabel;
    private ComboBox _gearsDropDown;

    private TableLayoutPanel _engineConfigTopTablePanel;
    private GroupBox gbGearRatios;
    private TableLayoutPanel tlpGearRatioGrid;
    private GroupBox gbTransmissionProperties;
    private TableLayoutPanel transmissionPropertiesTablePanel;
    private Label transmissionTypeLabel;
    private ComboBox transmissionTypeDropDown;
    private Label powertrainTypeLabel;
    private ComboBox powertrainTypeDropDown;

    public DrivetrainSettingsControl()
    {
      // Must run before ApplyResourceStrings, which writes to the label and group-box fields and
      // needs them created first.
      this.InitializeComponent();

      #region Apply Resource Strings
      ApplyResourceStrings();
      #endregion
    }

    #region IApplyResources Members

    public void ApplyResourceStrings()
    {
      {
        // Only these four captions are localized here; drop-downs and panels are left untouched.
        _gearsLabel.Text = Strings.NumberOfGearsText;
        gbGearRatios.Text = Strings.GearRatioText;
        transmissionTypeLabel.Text = Strings.TransmissionTypeText;
        powertrainTypeLabel.Text = Strings.PowertrainTypeText;
      }
    }

    #endregion

    #region Clean up any resources being used.

    protected override void Dispose(bool disposing)
    {
      // Components are disposed only on the explicit-dispose path, never during finalization.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      // Always runs, so the base control's own cleanup happens even when nothing was disposed
      // above.
      base.Dispose(disposing);
    }

    #endregion
  }
}
