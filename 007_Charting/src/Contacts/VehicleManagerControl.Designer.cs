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
 }
}
