using System.Windows.Forms;
using WelmeBex.Controls.Common;

namespace App.Search
{
    partial class SearchControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tableLayoutPanelSearch = new TableLayoutPanel();
            this.labelFilter = new Label();
            this.comboBoxFilter = new ComboBox();
            this.textBoxAssistedSearchLeft = new EmptyTextBox();
            this.dataGridViewPIDs = new DataGridView();
            this.bindingSource = new BindingSource(this.components);
            this.firstColumn = new DataGridViewTextBoxColumn();
            this.secondColumn = new DataGridViewTextBoxColumn();
            this.thirdColumn = new DataGridViewTextBoxColumn();
            this.fourthColumn = new DataGridViewTextBoxColumn();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPIDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanelSearch
            //
            this.tableLayoutPanelSearch.ColumnCount = 3;
            this.tableLayoutPanelSearch.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanelSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanelSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanelSearch.Controls.Add(this.labelFilter, 0, 0);
            this.tableLayoutPanelSearch.Controls.Add(this.comboBoxFilter, 1, 0);
            this.tableLayoutPanelSearch.Controls.Add(this.textBoxAssistedSearchLeft, 2, 0);
            this.tableLayoutPanelSearch.Dock = DockStyle.Fill;
            this.tableLayoutPanelSearch.RowCount = 1;
            this.tableLayoutPanelSearch.AutoSize = true;
            this.labelFilter.Anchor = AnchorStyles.Left;
            this.labelFilter.AutoSize = true;
            this.comboBoxFilter.Dock = DockStyle.Fill;
            this.comboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.textBoxAssistedSearchLeft.Dock = DockStyle.Fill;
            //
            // dataGridViewPIDs
            //
            this.dataGridViewPIDs.AllowUserToAddRows = false;
            this.dataGridViewPIDs.AllowUserToDeleteRows = false;
            this.dataGridViewPIDs.AutoGenerateColumns = false;
            this.dataGridViewPIDs.Columns.AddRange(new DataGridViewColumn[] {
            this.firstColumn,
            this.secondColumn,
            this.thirdColumn,
            this.fourthColumn});
            this.dataGridViewPIDs.DataSource = this.bindingSource;
            this.dataGridViewPIDs.Dock = DockStyle.Fill;
            this.dataGridViewPIDs.ReadOnly = true;
            this.dataGridViewPIDs.RowHeadersVisible = false;
            this.dataGridViewPIDs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.fourthColumn.DataPropertyName = "Units";
            this.fourthColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            //
            // tableLayoutPanelMain
            //
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSearch, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewPIDs, 0, 1);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            //
            // SearchControl
            //
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "SearchControl";
            this.Size = new System.Drawing.Size(400, 300);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelSearch.ResumeLayout(false);
            this.tableLayoutPanelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPIDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
