namespace Contacts
{
 using System.Windows.Forms;
 partial class VehicleManagerControl
 {
  /// <summary> 
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  private DataGridView VehicleGrid;
  private BindingSource VehicleBindingSource;
  private ToolStripContainer ToolStripContainer;
  private ToolStrip MainToolStrip;
  private ToolStripButton AddLinkButton;
  private ToolStripButton RemoveButton;
  private ToolStripSeparator ToolStripSeparator;
  private ToolStripButton ExportLinkButton;
  private ToolStripButton ImportLinkButton;
  private OpenFileDialog OpenDatabaseDialog;
  private SaveFileDialog SaveDatabaseDialog;
  private DataGridViewCheckBoxColumn IsActiveColumn;
  private DataGridViewTextBoxColumn VinColumn;
  private DataGridViewTextBoxColumn YearColumn;
  private DataGridViewTextBoxColumn MakeColumn;
  private DataGridViewTextBoxColumn ModelColumn;
  private DataGridViewTextBoxColumn OptionColumn;
  private DataGridViewTextBoxColumn LastScanColumn;
  private DataGridViewButtonColumn EditColumn;

  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   this.ToolStripContainer = new ToolStripContainer();
   this.MainToolStrip = new ToolStrip();
   this.AddLinkButton = new ToolStripButton();
   this.RemoveButton = new ToolStripButton();
   this.ToolStripSeparator = new ToolStripSeparator();
   this.ExportLinkButton = new ToolStripButton();
   this.ImportLinkButton = new ToolStripButton();
   this.VehicleGrid = new DataGridView();
   this.VehicleBindingSource = new BindingSource(this.components);
   this.IsActiveColumn = new DataGridViewCheckBoxColumn();
   this.VinColumn = new DataGridViewTextBoxColumn();
   this.YearColumn = new DataGridViewTextBoxColumn();
   this.MakeColumn = new DataGridViewTextBoxColumn();
   this.ModelColumn = new DataGridViewTextBoxColumn();
   this.OptionColumn = new DataGridViewTextBoxColumn();
   this.LastScanColumn = new DataGridViewTextBoxColumn();
   this.EditColumn = new DataGridViewButtonColumn();
   this.OpenDatabaseDialog = new OpenFileDialog();
   this.SaveDatabaseDialog = new SaveFileDialog();
   this.ToolStripContainer.SuspendLayout();
   this.MainToolStrip.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.VehicleGrid)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.VehicleBindingSource)).BeginInit();
   this.SuspendLayout();
   //
   // MainToolStrip
   //
   this.MainToolStrip.Dock = DockStyle.None;
   this.MainToolStrip.Items.AddRange(new ToolStripItem[] {
   this.AddLinkButton,
   this.RemoveButton,
   this.ToolStripSeparator,
   this.ExportLinkButton,
   this.ImportLinkButton});
   //
   // VehicleGrid columns, bound to the row model's properties
   //
   this.IsActiveColumn.DataPropertyName = "IsActive";
   this.VinColumn.DataPropertyName = "VIN";
   this.VinColumn.HeaderText = "VIN";
   this.YearColumn.DataPropertyName = "Year";
   this.MakeColumn.DataPropertyName = "Make";
   this.ModelColumn.DataPropertyName = "Model";
   this.OptionColumn.DataPropertyName = "Option";
   this.OptionColumn.HeaderText = "Option";
   this.LastScanColumn.DataPropertyName = "LastScanTime";
   this.LastScanColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
   //
   // VehicleGrid
   //
   this.VehicleGrid.AllowUserToAddRows = false;
   this.VehicleGrid.AllowUserToDeleteRows = false;
   this.VehicleGrid.AutoGenerateColumns = false;
   this.VehicleGrid.Columns.AddRange(new DataGridViewColumn[] {
   this.IsActiveColumn,
   this.VinColumn,
   this.YearColumn,
   this.MakeColumn,
   this.ModelColumn,
   this.OptionColumn,
   this.LastScanColumn,
   this.EditColumn});
   this.VehicleGrid.DataSource = this.VehicleBindingSource;
   this.VehicleGrid.Dock = DockStyle.Fill;
   this.VehicleGrid.RowHeadersVisible = false;
   this.VehicleGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
   //
   // ToolStripContainer
   //
   this.ToolStripContainer.ContentPanel.Controls.Add(this.VehicleGrid);
   this.ToolStripContainer.Dock = DockStyle.Fill;
   this.ToolStripContainer.TopToolStripPanel.Controls.Add(this.MainToolStrip);
   //
   // VehicleManagerControl
   //
   this.Controls.Add(this.ToolStripContainer);
   this.Name = "VehicleManagerControl";
   this.Size = new System.Drawing.Size(600, 300);
   this.MainToolStrip.ResumeLayout(false);
   this.MainToolStrip.PerformLayout();
   this.ToolStripContainer.ResumeLayout(false);
   this.ToolStripContainer.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.VehicleGrid)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.VehicleBindingSource)).EndInit();
   this.ResumeLayout(false);
  }
 }
}
