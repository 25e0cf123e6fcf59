/*
 * A WinForms user control that lists parameters as SelectableItem rows in a grid and lets the user
 * tick which ones to display. BindContext must be called before anything else: it stores the
 * context, reads the supported list if a connection is open, builds the category combo and rows,
 * restores ticks from the optional provider, applies the filter, and subscribes to license and
 * connection changes. ApplyFilter decides row visibility from the chosen category, the supported
 * list and the text box, and reruns on each of those inputs. GetSelectedPids and SelectRowsFrom
 * read and write ticks, but only for rows backed by a BoundValueSource.
 */
#nullable disable
namespace PidSelection {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using global::App;
    using global::Api;

    /// <summary>
    /// Provides methods for viewing and selecting which OBD Parameters should be displayed.
    /// </summary>
    public partial class PidSelectionControl : UserControl, global::Dashboard.IConfigurable, WelmeBex.Resources.IApplyResources {
        #region Fields
        /// <summary>
        /// Every TextSlot value in enum order; cmbPIDType_SelectedIndexChanged reads it at the
        /// combo's selected index.
        /// </summary>
        private TextSlot[] pidTypes;
        /// <summary>
        /// The chosen category; ApplyFilter treats the value 0 as "show every category".
        /// </summary>
        private TextSlot selectedPidType;
        private global::Dashboard.IAppContext context;
        /// <summary>
        /// The connection state last acted on, so HandleConnectionChanged refilters only when the
        /// state actually flips.
        /// </summary>
        private bool wasConnected;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private System.Windows.Forms.CheckBox chkValidPIDsOnly;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.ComboBox cmbPIDType;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.TableLayoutPanel tlpCombo;
        private System.Windows.Forms.TableLayoutPanel tlpFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.DataGridView dgvPIDs;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.BindingSource bsPIDs;
        /// <summary>
        /// Null while disconnected; ApplyFilter then shows rows regardless of the supported-only
        /// checkbox.
        /// </summary>
        private List<Core.PidCodepoint> supportedPids;
        /// <summary>
        /// Optional; called on every ReloadPids so ticks survive a rebuild of the rows.
        /// </summary>
        private Func<IEnumerable<HostEvents.DataMapping>> selectedItemsProvider;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="PidSelectionControl"/>.
        /// </summary>
        public PidSelectionControl() {
            // The designer code must run first, because ApplyResourceStrings writes to the labels
            // and columns it creates.
            InitializeComponent();
            this.ApplyResourceStrings();
            this.Disposed += this.OnDisposed;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Binds the control to the given application context and selects the items returned by the optional provider.
        /// </summary>
        internal void BindContext(global::Dashboard.IAppContext appContext, Func<IEnumerable<HostEvents.DataMapping>> provider = null) {
            this.context = appContext;
            this.selectedItemsProvider = provider;
            // The supported list is read before the first filter pass so that, when already
            // connected, unsupported rows start hidden, and a later disconnect is seen as a flip.
            if (this.context.Obd.GetConnection().IsConnected()) {
                this.SetSupportedPids(this.context.Obd.GetPidService().GetSupportedPids());
                this.wasConnected = true;
            }
            // The context must already be stored, because LoadPids reads the parameter list
            // through it.
            this.ReloadPids();
            Api.ApiClient.IsTrial.StateChanged += this.OnLicenseStateChanged;
            this.ApplyFilter();
            this.context.Obd.GetConnection().AddConnectionChangedHandler(this.OnConnectionChanged);
        }

        /// <summary>
        /// Rebuilds the combo and the rows from scratch, which drops every tick, so the provider's
        /// mappings are reapplied afterwards.
        /// </summary>
        private void ReloadPids() {
            this.LoadPidTypes();
            this.LoadPids();
            if (this.selectedItemsProvider != null) {
                this.SelectMatching(this.selectedItemsProvider());
            }
        }

        /// <summary>
        /// Applies any resource strings to the object instance.
        /// </summary>
        public void ApplyResourceStrings() {
            this.lblDisplay.Text = WelmeBex.Resources.General.Strings.DisplayText;
            this.chkValidPIDsOnly.Text = WelmeBex.Resources.General.Strings.ShowSupportedPidsOnlyText;
            this.btnSelectAll.Text = WelmeBex.Resources.General.Strings.SelectAllText;
            this.btnSelectNone.Text = WelmeBex.Resources.General.Strings.SelectNoneText;
            this.lblFilter.Text = WelmeBex.Resources.General.Strings.FilterTextText;
            this.colIsSelected.HeaderText = WelmeBex.Resources.General.Strings.SelectedText;
            this.colDescription.HeaderText = WelmeBex.Resources.General.Strings.DescriptionText;
        }

        private void LoadPidTypes() {
            // Caption and Tooltip are skipped without a valid license, matching LoadPids, which
            // adds browse and manufacturer rows only under a valid license.
            this.pidTypes = (TextSlot[])Enum.GetValues(typeof(TextSlot));
            this.cmbPIDType.BeginUpdate();
            try {
                this.cmbPIDType.Items.Clear();
                foreach (TextSlot pidType in this.pidTypes) {
                    if (pidType != TextSlot.Caption && pidType != TextSlot.Tooltip || Api.ApiClient.IsTrial.CurrentLicense.IsValid) {
                        this.cmbPIDType.Items.Add(Core.ValueFormatter.Format(pidType));
                    }
                }
                // After Clear the index is -1, so setting 0 raises SelectedIndexChanged, whose
                // handler stores the category and refilters.
                this.cmbPIDType.SelectedIndex = 0;
            }
            finally {
                this.cmbPIDType.EndUpdate();
            }
        }

        /// <summary>
        /// Pairs each row with its item, keeps ticked rows whose source is a BoundValueSource, and
        /// returns their parameters in grid order; ticked rows hidden by the filter are included,
        /// and predefined rows never are. The three delegates are created on the first call and
        /// reused from static fields.
        /// </summary>
        internal List<Core.PidCodepoint> GetSelectedPids() {
            return this.dgvPIDs.Rows.Cast<DataGridViewRow>()
                .Select(DelegateCache.selectRowFunc ?? (DelegateCache.selectRowFunc = DelegateCache.Instance.CreatePair))
                .Where(DelegateCache.selectedPairFunc ?? (DelegateCache.selectedPairFunc = DelegateCache.Instance.IsSelectedPid))
                .Select(DelegateCache.pidFunc ?? (DelegateCache.pidFunc = DelegateCache.Instance.GetPidOf))
                .ToList();
        }

        /// <summary>
        /// Only ever ticks: a row whose parameter is absent from the list keeps its current state,
        /// and rows of other source types are left alone.
        /// </summary>
        internal void SelectRowsFrom(List<Core.PidCodepoint> pids) {
            this.dgvPIDs.SuspendLayout();
            try {
                foreach (DataGridViewRow row in this.dgvPIDs.Rows) {
                    SelectableItem item = (SelectableItem)row.DataBoundItem;

                    if (item.Source is HostEvents.BoundValueSource) {
                        if (pids.Contains(((HostEvents.BoundValueSource)item.Source).GetPid())) {
                            item.Selected = true;
                            // Refreshes the check cell from the item, because the item was changed
                            // directly rather than through the grid.
                            this.dgvPIDs.UpdateCellValue(this.colIsSelected.Index, row.Index);
                        }
                    }
                }
            }
            finally {
                this.dgvPIDs.ResumeLayout();
            }
        }

        /// <summary>
        /// Unlike SelectRowsFrom, this sets every row, clearing ticks where no mapping matches. The
        /// mappings are enumerated once per row by Any.
        /// </summary>
        private void SelectMatching(IEnumerable<HostEvents.DataMapping> mappings) {
            this.dgvPIDs.SuspendLayout();
            try {
                foreach (DataGridViewRow row in this.dgvPIDs.Rows) {
                    // ReSharper disable once AccessToModifiedClosure
                    RowMatchClosure closure = new RowMatchClosure {
                        Item = ((SelectableItem)row.DataBoundItem)
                    };

                    closure.Item.Selected = mappings.Any(closure.MatchesItem);
                    this.dgvPIDs.UpdateCellValue(this.colIsSelected.Index, row.Index);
                }
            }
            finally {
                this.dgvPIDs.ResumeLayout();
            }
        }

        private void SetSupportedPids(Core.PidCodepoint[] pids) {
            // Copies the array, so later changes to it do not affect filtering.
            this.supportedPids = new List<Core.PidCodepoint>(pids);
        }

        /// <summary>
        /// Works in two stages: a visibility decision by category and support, then the text test,
        /// which can only hide a row. For example, with Footer chosen, the checkbox on and "rpm"
        /// typed, a predefined row is hidden, while a standard-parameter row stays visible only if
        /// its description contains "rpm" in any letter case. A row whose source fits neither
        /// branch keeps its previous visibility going into the text test.
        /// </summary>
        private void ApplyFilter() {
            string str = this.txtFilter.Text.ToLower();

            // Prevent unnecessary UI redraws
            CurrencyManager cm = (CurrencyManager)this.BindingContext[this.dgvPIDs.DataSource];

            this.dgvPIDs.SuspendLayout();
            // A bound DataGridView throws if the row at the currency position is made invisible;
            // suspending binding lets any row be hidden.
            cm.SuspendBinding();
            try {
                foreach (DataGridViewRow row in this.dgvPIDs.Rows) {
                    SelectableItem item = (SelectableItem)row.DataBoundItem;

                    if (item.Source is HostEvents.PredefinedValueSource) {
                        // Predefined rows show under "all" or Body.
                        row.Visible = this.selectedPidType == 0 || this.selectedPidType == TextSlot.Body;
                    } else if (item.Source is HostEvents.BoundValueSource) {
                        Core.PidCodepoint pid = ((HostEvents.BoundValueSource)item.Source).GetPid();

                        if (pid is Core.StandardPid) {
                            row.Visible = this.selectedPidType == 0 || this.selectedPidType == TextSlot.Footer;
                        } else if (pid is Core.BrowseItem) {
                            row.Visible = this.selectedPidType == 0 || this.selectedPidType == TextSlot.Caption;
                        } else if (pid is Core.ManufacturerPid) {
                            Core.ManufacturerPid manufacturerPid = (Core.ManufacturerPid)pid;

                            // Passes when there is no support data, the checkbox is off, or
                            // IsSupportedBy accepts the supported list.
                            if (this.supportedPids == null || !this.chkValidPIDsOnly.Checked
                                || manufacturerPid.IsSupportedBy(this.supportedPids)) {
                                row.Visible = this.selectedPidType == 0 || this.selectedPidType == TextSlot.Tooltip;
                            } else {
                                row.Visible = false;
                            }
                        } else if (this.supportedPids == null || !this.chkValidPIDsOnly.Checked || this.supportedPids.Contains(pid)) {
                            // Remaining parameter types pass on the same three conditions, with
                            // plain list membership as the support test.
                            row.Visible = this.selectedPidType == 0 || this.selectedPidType == TextSlot.Subtitle;
                        } else {
                            row.Visible = false;
                        }
                    }

                    // OK. this row is visible. Now let's filter it based on the provided filter
                    if (!row.Visible || string.IsNullOrEmpty(str) || item.Description.ToLower().Contains(str)) {
                        continue;
                    }
                    row.Visible = false;
                }
            }
            finally {
                this.dgvPIDs.ResumeLayout();
                cm.ResumeBinding();
            }
        }

        /// <summary>
        /// Row order is service parameters, then predefined items, then licensed browse and
        /// manufacturer items; any earlier rows and their ticks are discarded.
        /// </summary>
        private void LoadPids() {
            this.bsPIDs.SuspendBinding();
            try {
                this.bsPIDs.Clear();

                foreach (Core.PidCodepoint pid in this.context.Obd.GetPidService().GetPids()) {
                    this.AddItem(new SelectableItem(new HostEvents.BoundValueSource(pid)));
                }

                foreach (Core.PredefinedPid predefinedPid in
                Core.PredefinedPidFactory.Create(Core.PidCodepoint.GetPredefinedIds())) {
                    this.AddItem(new SelectableItem(new HostEvents.PredefinedValueSource(predefinedPid)));
                }

                // Browse and manufacturer rows exist only under a valid license; a license change
                // triggers ReloadPids to add or remove them.
                if (Api.ApiClient.IsTrial.CurrentLicense.IsValid) {
                    foreach (Core.BrowseItem browseItem in Core.ItemCatalog.GetAll()) {
                        this.AddItem(new SelectableItem(new global::Dashboard.PidListItem(browseItem)));
                    }

                    foreach (Core.ManufacturerPid manufacturerPid in Core.PidCodepoint.GetManufacturerCatalog()
                    .GetAll()) {
                        this.AddItem(new SelectableItem(new HostEvents.BoundValueSource(manufacturerPid)));
                    }
                }
            }
            finally {
                this.bsPIDs.ResumeBinding();
            }
        }

        private void AddItem(SelectableItem item) {
            this.bsPIDs.Add(item);
        }

        /// <summary>
        /// Before BindContext there is no banner, so errors are dropped.
        /// </summary>
        private void ShowError(Exception ex) {
            if (this.context != null) {
                this.context.ErrorBanner.DisplayError(ex);
            }
        }

        /// <summary>
        /// Touches only visible rows, so Select All and Select None act on the currently filtered
        /// set and hidden rows keep their ticks.
        /// </summary>
        private void SetVisibleRowsSelected(bool selected) {
            this.dgvPIDs.SuspendLayout();
            try {
                foreach (DataGridViewRow row in this.dgvPIDs.Rows) {
                    if (!row.Visible) {
                        continue;
                    }
                    ((SelectableItem)row.DataBoundItem).Selected = selected;
                    this.dgvPIDs.UpdateCellValue(this.colIsSelected.Index, row.Index);
                }
            }
            finally {
                this.dgvPIDs.ResumeLayout();
            }
        }

        /// <summary>
        /// Context is null if BindContext never ran. Exceptions are swallowed so that disposal
        /// cannot fail while unsubscribing.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e) {
            try {
                if (this.context != null) {
                    this.context.Obd.GetConnection().RemoveConnectionChangedHandler(this.OnConnectionChanged);
                }

                Api.ApiClient.IsTrial.StateChanged -= this.OnLicenseStateChanged;
            }
            catch {
                // do nothing 
            }
        }

        private void OnConnectionChanged(object sender, EventArgs e) {
            // The handler changes grid rows, so the work goes through UiDispatcher.InvokeOnUi with
            // this control.
            Dispatch.UiDispatcher.InvokeOnUi((Control)this, new MethodInvoker(this.HandleConnectionChanged));
        }

        private void btnSelectAll_Click(object sender, EventArgs e) {
            try {
                this.SetVisibleRowsSelected(true);
            }
            catch (Exception ex) {
                this.ShowError(ex);
            }
        }

        private void btnSelectNone_Click(object sender, EventArgs e) {
            try {
                this.SetVisibleRowsSelected(false);
            }
            catch (Exception ex) {
                this.ShowError(ex);
            }
        }

        private void cmbPIDType_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Maps the combo position back to a TextSlot through pidTypes, then refilters.
                this.selectedPidType = this.pidTypes[this.cmbPIDType.SelectedIndex];
                this.ApplyFilter();
            }
            catch (Exception ex) {
                this.ShowError(ex);
            }
        }

        private void chkValidPIDsOnly_CheckedChanged(object sender, EventArgs e) {
            try {
                this.ApplyFilter();
            }
            catch (Exception ex) {
                this.ShowError(ex);
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e) {
            try {
                this.ApplyFilter();
            }
            catch (Exception ex) {
                this.ShowError(ex);
            }
        }

        private void OnLicenseStateChanged(object sender, EventArgs e) {
            // Same marshaling as OnConnectionChanged; the reload rebuilds the combo and rows.
            Dispatch.UiDispatcher.InvokeOnUi((Control)this, new MethodInvoker(this.HandleLicenseStateChanged));
        }

        /// <summary>
        /// The skin is ignored; the control keeps its designer styling.
        /// </summary>
        public void Configure(global::Dashboard.Skin skin) {
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing) {
            // components owns bsPIDs, so disposing it releases the binding source.
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            var alternatingRowsStyle = new DataGridViewCellStyle();
            var columnHeadersStyle = new DataGridViewCellStyle();
            var rowsStyle = new DataGridViewCellStyle();
            this.tlpMain = new TableLayoutPanel();
            this.flpMain = new FlowLayoutPanel();
            this.tlpCombo = new TableLayoutPanel();
            this.cmbPIDType = new ComboBox();
            this.lblDisplay = new Label();
            this.chkValidPIDsOnly = new CheckBox();
            this.btnSelectAll = new Button();
            this.btnSelectNone = new Button();
            this.tlpFilter = new TableLayoutPanel();
            this.lblFilter = new Label();
            this.txtFilter = new TextBox();
            this.dgvPIDs = new DataGridView();
            this.colIsSelected = new DataGridViewCheckBoxColumn();
            this.colDisplayText = new DataGridViewTextBoxColumn();
            this.colDescription = new DataGridViewTextBoxColumn();
            this.bsPIDs = new BindingSource(this.components);
            this.tlpMain.SuspendLayout();
            this.flpMain.SuspendLayout();
            this.tlpCombo.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            ((ISupportInitialize)(this.dgvPIDs)).BeginInit();
            ((ISupportInitialize)(this.bsPIDs)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpMain.Controls.Add(this.dgvPIDs, 0, 1);
            this.tlpMain.Controls.Add(this.flpMain, 0, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 115f));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpMain.Size = new Size(1228, 762);
            this.tlpMain.TabIndex = 0;
            // 
            // flpMain
            // 
            this.flpMain.Controls.Add(this.tlpCombo);
            this.flpMain.Controls.Add(this.chkValidPIDsOnly);
            this.flpMain.Controls.Add(this.btnSelectAll);
            this.flpMain.Controls.Add(this.btnSelectNone);
            this.flpMain.Controls.Add(this.tlpFilter);
            this.flpMain.Dock = DockStyle.Fill;
            this.flpMain.Location = new Point(0, 0);
            this.flpMain.Margin = new Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new Size(1228, 115);
            this.flpMain.TabIndex = 1;
            // 
            // tlpCombo
            // 
            this.tlpCombo.ColumnCount = 2;
            this.tlpCombo.ColumnStyles.Add(new ColumnStyle());
            this.tlpCombo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpCombo.Controls.Add(this.cmbPIDType, 1, 0);
            this.tlpCombo.Controls.Add(this.lblDisplay, 0, 0);
            this.tlpCombo.Location = new Point(6, 2);
            this.tlpCombo.Margin = new Padding(6, 2, 6, 6);
            this.tlpCombo.Name = "tlpCombo";
            this.tlpCombo.RowCount = 1;
            this.tlpCombo.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpCombo.Size = new Size(400, 52);
            this.tlpCombo.TabIndex = 6;
            // 
            // cmbPIDType
            // 
            this.cmbPIDType.Dock = DockStyle.Left;
            this.cmbPIDType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPIDType.FormattingEnabled = true;
            this.cmbPIDType.Location = new Point(107, 6);
            this.cmbPIDType.Margin = new Padding(6);
            this.cmbPIDType.Name = "cmbPIDType";
            this.cmbPIDType.Size = new Size(194, 33);
            this.cmbPIDType.TabIndex = 4;
            this.cmbPIDType.SelectedIndexChanged += this.cmbPIDType_SelectedIndexChanged;
            // 
            // lblDisplay
            // 
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Dock = DockStyle.Fill;
            this.lblDisplay.Location = new Point(6, 0);
            this.lblDisplay.Margin = new Padding(6, 0, 6, 0);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new Size(89, 52);
            this.lblDisplay.TabIndex = 5;
            this.lblDisplay.Text = "lblDisplay";
            this.lblDisplay.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkValidPIDsOnly
            // 
            this.chkValidPIDsOnly.AutoSize = true;
            this.chkValidPIDsOnly.Checked = true;
            this.chkValidPIDsOnly.CheckState = CheckState.Checked;
            this.flpMain.SetFlowBreak(this.chkValidPIDsOnly, true);
            this.chkValidPIDsOnly.Location = new Point(418, 6);
            this.chkValidPIDsOnly.Margin = new Padding(6);
            this.chkValidPIDsOnly.Name = "chkValidPIDsOnly";
            this.chkValidPIDsOnly.Padding = new Padding(12, 6, 0, 0);
            this.chkValidPIDsOnly.Size = new Size(315, 35);
            this.chkValidPIDsOnly.TabIndex = 0;
            this.chkValidPIDsOnly.Text = "chkValidPIDsOnly";
            this.chkValidPIDsOnly.UseVisualStyleBackColor = true;
            this.chkValidPIDsOnly.CheckedChanged += this.chkValidPIDsOnly_CheckedChanged;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new Point(6, 66);
            this.btnSelectAll.Margin = new Padding(6);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(150, 44);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.Text = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += this.btnSelectAll_Click;
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Location = new Point(168, 66);
            this.btnSelectNone.Margin = new Padding(6);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new Size(150, 44);
            this.btnSelectNone.TabIndex = 3;
            this.btnSelectNone.Text = "btnSelectNone";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += this.btnSelectNone_Click;
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 2;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle());
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpFilter.Controls.Add(this.lblFilter, 0, 0);
            this.tlpFilter.Controls.Add(this.txtFilter, 1, 0);
            this.tlpFilter.Location = new Point(340, 66);
            this.tlpFilter.Margin = new Padding(16, 6, 6, 6);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 1;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpFilter.Size = new Size(804, 52);
            this.tlpFilter.TabIndex = 7;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Dock = DockStyle.Fill;
            this.lblFilter.Location = new Point(6, 0);
            this.lblFilter.Margin = new Padding(6, 0, 6, 0);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new Size(114, 52);
            this.lblFilter.TabIndex = 0;
            this.lblFilter.Text = "lblFilter";
            this.lblFilter.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFilter
            // 
            this.txtFilter.Dock = DockStyle.Fill;
            this.txtFilter.Location = new Point(132, 6);
            this.txtFilter.Margin = new Padding(6);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(666, 31);
            this.txtFilter.TabIndex = 1;
            this.txtFilter.TextChanged += this.txtFilter_TextChanged;
            // 
            // dgvPIDs
            // 
            this.dgvPIDs.AllowUserToAddRows = false;
            this.dgvPIDs.AllowUserToDeleteRows = false;
            alternatingRowsStyle.BackColor = Color.WhiteSmoke;
            this.dgvPIDs.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvPIDs.AutoGenerateColumns = false;
            this.dgvPIDs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPIDs.BackgroundColor = Color.WhiteSmoke;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvPIDs.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvPIDs.ColumnHeadersHeight = 24;
            this.dgvPIDs.Columns.AddRange(new DataGridViewColumn[] {
            this.colIsSelected,
            this.colDisplayText,
            this.colDescription});
            this.dgvPIDs.DataSource = this.bsPIDs;
            this.dgvPIDs.Dock = DockStyle.Fill;
            this.dgvPIDs.Location = new Point(0, 115);
            this.dgvPIDs.Margin = new Padding(0);
            this.dgvPIDs.MultiSelect = false;
            this.dgvPIDs.Name = "dgvPIDs";
            this.dgvPIDs.RowHeadersVisible = false;
            this.dgvPIDs.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            rowsStyle.BackColor = Color.White;
            this.dgvPIDs.RowsDefaultCellStyle = rowsStyle;
            this.dgvPIDs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPIDs.Size = new Size(1228, 647);
            this.dgvPIDs.TabIndex = 2;
            // 
            // bsPIDs
            // 
            this.bsPIDs.DataSource = typeof(SelectableItem);
            // 
            // colIsSelected
            // 
            this.colIsSelected.DataPropertyName = "Selected";
            this.colIsSelected.FillWeight = 48.07867F;
            this.colIsSelected.HeaderText = "Selected";
            this.colIsSelected.Name = "colIsSelected";
            // 
            // colDisplayText
            // 
            this.colDisplayText.DataPropertyName = "DisplayText";
            this.colDisplayText.FillWeight = 76.14214F;
            this.colDisplayText.HeaderText = "PID";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.FillWeight = 175.7792F;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // PIDFilterControl
            // 
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Margin = new Padding(6);
            this.Name = "PIDFilterControl";
            this.Size = new Size(1228, 762);
            this.tlpMain.ResumeLayout(false);
            this.flpMain.ResumeLayout(false);
            this.flpMain.PerformLayout();
            this.tlpCombo.ResumeLayout(false);
            this.tlpCombo.PerformLayout();
            this.tlpFilter.ResumeLayout(false);
            this.tlpFilter.PerformLayout();
            ((ISupportInitialize)(this.dgvPIDs)).EndInit();
            ((ISupportInitialize)(this.bsPIDs)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Refreshes the supported list on every event but refilters only on a flip. For example,
        /// with wasConnected false, a connect loads the list, sets the flag and refilters; a second
        /// event while still connected reloads the list without refiltering.
        /// </summary>
        private void HandleConnectionChanged() {
            try {
                if (this.context.Obd.GetConnection().IsConnected()) {
                    this.SetSupportedPids(this.context.Obd.GetPidService().GetSupportedPids());
                } else {
                    // Clearing the list lifts the supported-only restriction in ApplyFilter.
                    this.supportedPids = null;
                }

                if (this.wasConnected != this.context.Obd.GetConnection().IsConnected()) {
                    this.wasConnected = this.context.Obd.GetConnection().IsConnected();

                    this.ApplyFilter();
                }
            }
            catch (Exception ex) {
                this.ShowError(ex);
            }
        }

        private void HandleLicenseStateChanged() {
            try {
                // Ticks not reproduced by the provider are lost in the rebuild.
                this.ReloadPids();
            }
            catch (Exception ex) {
                this.ShowError(ex);
            }
        }
        #endregion

        #region Classes
        [Serializable]
        private sealed partial class DelegateCache {
            /// <summary>
            /// The single instance whose methods back the static delegates below.
            /// </summary>
            internal static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Filled lazily by GetSelectedPids and reused on later calls.
            /// </summary>
            internal static Func<DataGridViewRow, Pair<DataGridViewRow, SelectableItem>> selectRowFunc;

            internal static Func<Pair<DataGridViewRow, SelectableItem>, bool> selectedPairFunc;

            internal static Func<Pair<DataGridViewRow, SelectableItem>, Core.PidCodepoint> pidFunc;

            internal Pair<DataGridViewRow, SelectableItem> CreatePair(DataGridViewRow row) {
                return new Pair<DataGridViewRow, SelectableItem>(row, (SelectableItem)row.DataBoundItem);
            }

            internal bool IsSelectedPid(Pair<DataGridViewRow, SelectableItem> pair) {
                // The type test guarantees that the cast in GetPidOf succeeds for every pair that
                // passes.
                return pair.Second.Selected && pair.Second.Source is HostEvents.BoundValueSource;
            }

            internal Core.PidCodepoint GetPidOf(Pair<DataGridViewRow, SelectableItem> pair) {
                return ((HostEvents.BoundValueSource)pair.Second.Source).GetPid();
            }
        }

        /// <summary>
        /// Carries one row's item so that MatchesItem can serve as the predicate for Any.
        /// </summary>
        private sealed class RowMatchClosure {
            public SelectableItem Item;

            internal bool MatchesItem(HostEvents.DataMapping mapping) {
                return mapping.Matches(Item.Source);
            }
        }
        #endregion
    }
}
