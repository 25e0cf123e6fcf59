namespace Contacts
{
  using System.Windows.Forms;

  public partial class DrivetrainSettingsControl
  {
    private void InitializeComponent()
    {
      this._mainTablePanel = new TableLayoutPanel();
      this._engineConfigTopTablePanel = new TableLayoutPanel();
      this._numGearsTablePanel = new TableLayoutPanel();
      this._gearsLabel = new Label();
      this._gearsDropDown = new ComboBox();
      this.gbGearRatios = new GroupBox();
      this.tlpGearRatioGrid = new TableLayoutPanel();
      this.gbTransmissionProperties = new GroupBox();
      this.transmissionPropertiesTablePanel = new TableLayoutPanel();
      this.transmissionTypeLabel = new Label();
      this.transmissionTypeDropDown = new ComboBox();
      this.powertrainTypeLabel = new Label();
      this.powertrainTypeDropDown = new ComboBox();
      this._mainTablePanel.SuspendLayout();
      this.SuspendLayout();
      //
      // transmissionPropertiesTablePanel: transmission and powertrain type
      //
      this.transmissionPropertiesTablePanel.ColumnCount = 2;
      this.transmissionPropertiesTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      this.transmissionPropertiesTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.transmissionPropertiesTablePanel.Controls.Add(this.transmissionTypeLabel, 0, 0);
      this.transmissionPropertiesTablePanel.Controls.Add(this.transmissionTypeDropDown, 1, 0);
      this.transmissionPropertiesTablePanel.Controls.Add(this.powertrainTypeLabel, 0, 1);
      this.transmissionPropertiesTablePanel.Controls.Add(this.powertrainTypeDropDown, 1, 1);
      this.transmissionPropertiesTablePanel.Dock = DockStyle.Fill;
      this.transmissionPropertiesTablePanel.RowCount = 2;
      this.transmissionTypeLabel.Anchor = AnchorStyles.Left;
      this.transmissionTypeLabel.AutoSize = true;
      this.transmissionTypeDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
      this.transmissionTypeDropDown.Dock = DockStyle.Fill;
      this.powertrainTypeLabel.Anchor = AnchorStyles.Left;
      this.powertrainTypeLabel.AutoSize = true;
      this.powertrainTypeDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
      this.powertrainTypeDropDown.Dock = DockStyle.Fill;
      this.gbTransmissionProperties.Controls.Add(this.transmissionPropertiesTablePanel);
      this.gbTransmissionProperties.Dock = DockStyle.Fill;
      this.gbTransmissionProperties.Height = 80;
      //
      // _numGearsTablePanel: the number of gears
      //
      this._numGearsTablePanel.ColumnCount = 2;
      this._numGearsTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      this._numGearsTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      this._numGearsTablePanel.Controls.Add(this._gearsLabel, 0, 0);
      this._numGearsTablePanel.Controls.Add(this._gearsDropDown, 1, 0);
      this._numGearsTablePanel.AutoSize = true;
      this._numGearsTablePanel.RowCount = 1;
      this._gearsLabel.Anchor = AnchorStyles.Left;
      this._gearsLabel.AutoSize = true;
      this._gearsDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
      //
      // _engineConfigTopTablePanel
      //
      this._engineConfigTopTablePanel.ColumnCount = 1;
      this._engineConfigTopTablePanel.Controls.Add(this.gbTransmissionProperties, 0, 0);
      this._engineConfigTopTablePanel.Controls.Add(this._numGearsTablePanel, 0, 1);
      this._engineConfigTopTablePanel.Dock = DockStyle.Fill;
      this._engineConfigTopTablePanel.AutoSize = true;
      this._engineConfigTopTablePanel.RowCount = 2;
      //
      // gbGearRatios
      //
      this.tlpGearRatioGrid.AutoScroll = true;
      this.tlpGearRatioGrid.ColumnCount = 2;
      this.tlpGearRatioGrid.Dock = DockStyle.Fill;
      this.gbGearRatios.Controls.Add(this.tlpGearRatioGrid);
      this.gbGearRatios.Dock = DockStyle.Fill;
      //
      // _mainTablePanel
      //
      this._mainTablePanel.ColumnCount = 1;
      this._mainTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this._mainTablePanel.Controls.Add(this._engineConfigTopTablePanel, 0, 0);
      this._mainTablePanel.Controls.Add(this.gbGearRatios, 0, 1);
      this._mainTablePanel.Dock = DockStyle.Fill;
      this._mainTablePanel.RowCount = 2;
      this._mainTablePanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      this._mainTablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      //
      // DrivetrainSettingsControl
      //
      this.Controls.Add(this._mainTablePanel);
      this.Name = "DrivetrainSettingsControl";
      this.Size = new System.Drawing.Size(350, 300);
      this._mainTablePanel.ResumeLayout(false);
      this._mainTablePanel.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
