/*
 * Lists the dashboard files from DashboardEditor.LoadDashboards in a read-only, single-select grid
 * bound to FileNameInfo items, and preselects the one whose path matches the app's filters path. A
 * double-click walks up the parent chain to the nearest Form and sets its DialogResult to OK,
 * which closes a modal dialog. GetSelectedDashboard then returns the selected row's FileNameInfo,
 * or null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Localization;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard
{
    public class DashboardSelectorControl : UserControl, IHasDisplayOptions, IApplyResources {

        private readonly IAppContext _app;
        private IContainer components;
        private DataGridView _dashboardsDataGridView;
        private BindingSource _dashboardsBindingSource;
        private DataGridViewTextBoxColumn _nameColumn;
        /// <summary>
        /// Row of the current dashboard as found by FillDataGrid, or -1 when the current path is
        /// not in the list.
        /// </summary>
        private int _selectedIndex = -1;

        public DashboardSelectorControl(IAppContext app) {

            InitializeComponent();
            ApplyResourceStrings();

            _app = app;

            FillDataGrid();
        }

        public void ApplyResourceStrings()
        {
            _nameColumn.HeaderText = Strings.NameText;
        }

        private void FillDataGrid() {

            // Binding is suspended while rows are added; the current cell is set in OnLoad, because
            // the grid has its bound rows only once it is shown.
            _dashboardsBindingSource.SuspendBinding();

            var index = 0;

            foreach (var dashboardInfo in DashboardEditor.LoadDashboards()) {

                _dashboardsBindingSource.Add(dashboardInfo);

                // If several entries match the current path, the last one found wins.
                if (Equals(dashboardInfo.FullName, _app.Toolbar.Editor.Filters.FilePath)) {
                    _selectedIndex = index;
                }

                index++;
            }

            _dashboardsBindingSource.ResumeBinding();
        }

        /// <summary>
        /// Making that row's first cell current puts the selection on it, so GetSelectedDashboard
        /// returns the current dashboard unless the user picks another.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (_selectedIndex != -1) {
                _dashboardsDataGridView.CurrentCell = _dashboardsDataGridView.Rows[_selectedIndex].Cells[0];
            }
        }

        /// <summary>
        /// Recurses through Parent until it reaches a Form; if no ancestor is a Form, it stops at
        /// the top without doing anything.
        /// </summary>
        private static void SetDialogResult(Control control, DialogResult dialogResult)
        {
            var asForm = control as Form;
            if (asForm != null) {
                asForm.DialogResult = dialogResult;
            } else if (control.Parent != null) {
                SetDialogResult(control.Parent, dialogResult);
            }
        }

        private void DisplayError(Exception ex) {
            _app.ErrorBanner.DisplayError(ex);
        }

        /// <summary>
        /// Returns null when no row is selected or when the row's bound item is not a FileNameInfo.
        /// </summary>
        public FileNameInfo GetSelectedDashboard() {
            return _dashboardsDataGridView.SelectedRows != null && _dashboardsDataGridView.SelectedRows.Count > 0
                ? _dashboardsDataGridView.SelectedRows[0].DataBoundItem as FileNameInfo
                : null;
        }

        private void _dashboardsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            try {
                SetDialogResult(this, DialogResult.OK);
            } catch (Exception ex) {
                DisplayError(ex);
            }
        }

        public string TitleText {
            get {
                return Strings.DashboardSelectorCaption;
            }
        }

        public Icon Icon {
            get {
                return Images.IconImage030;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            var headerStyle = new DataGridViewCellStyle();
            _dashboardsDataGridView = new DataGridView();
            _nameColumn = new DataGridViewTextBoxColumn();
            _dashboardsBindingSource = new BindingSource(components);
            ((ISupportInitialize)_dashboardsDataGridView).BeginInit();
            ((ISupportInitialize)_dashboardsBindingSource).BeginInit();
            SuspendLayout();
            _dashboardsDataGridView.AutoGenerateColumns = false;
            _dashboardsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _dashboardsDataGridView.BackgroundColor = Color.WhiteSmoke;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font(PayloadLoader.ReadGridFontName(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            _dashboardsDataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            _dashboardsDataGridView.ColumnHeadersHeight = 26;
            _dashboardsDataGridView.Columns.AddRange(new DataGridViewColumn[] { _nameColumn });
            _dashboardsDataGridView.DataSource = _dashboardsBindingSource;
            _dashboardsDataGridView.Dock = DockStyle.Fill;
            _dashboardsDataGridView.Location = new Point(0, 0);
            _dashboardsDataGridView.Margin = new Padding(4, 4, 4, 4);
            _dashboardsDataGridView.MultiSelect = false;
            _dashboardsDataGridView.Name = PayloadLoader.ReadGridName();
            _dashboardsDataGridView.ReadOnly = true;
            _dashboardsDataGridView.RowHeadersVisible = false;
            _dashboardsDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            _dashboardsDataGridView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _dashboardsDataGridView.RowTemplate.Height = 40;
            _dashboardsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dashboardsDataGridView.ShowEditingIcon = false;
            _dashboardsDataGridView.Size = new Size(435, 299);
            _dashboardsDataGridView.TabIndex = 3;
            _dashboardsDataGridView.CellDoubleClick += _dashboardsDataGridView_CellDoubleClick;
            _nameColumn.DataPropertyName = PayloadLoader.ReadText9592Len40();
            _nameColumn.HeaderText = PayloadLoader.ReadNameColumnHeader();
            _nameColumn.Name = PayloadLoader.ReadText72012Len90();
            _nameColumn.ReadOnly = true;
            _dashboardsBindingSource.DataSource = typeof(FileNameInfo);
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_dashboardsDataGridView);
            Margin = new Padding(4, 4, 4, 4);
            Name = PayloadLoader.ReadText70014Len46();
            Size = new Size(435, 299);
            ((ISupportInitialize)_dashboardsDataGridView).EndInit();
            ((ISupportInitialize)_dashboardsBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
