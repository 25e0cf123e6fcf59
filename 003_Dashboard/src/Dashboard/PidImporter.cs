/*
 * Lists predefined PIDs that are not yet in the item catalog in a checkbox grid, and lets the user
 * choose between importing from a file and importing from that list. LoadItems fills the binding
 * source behind the grid and starts with the grid greyed out. The radio buttons' change handler
 * enables the grid only while the second option is chosen. Callers then read ImportSource to learn
 * which option was picked, and SelectedItems to get the ticked rows as ManufacturedItem objects
 * built against the current catalog. PidEntry is the row type the grid binds to.
 */
namespace Dashboard
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Core;
    using wms = WelmeBex.Resources.General.Strings;

    public class PidImporter : UserControl, WelmeBex.IHasDisplayOptions, WelmeBex.Resources.IApplyResources
    {
        #region Fields

        /// <summary>
        /// Assigned only by LoadItems; OnImportSourceChanged uses it to reach the error banner, so
        /// that banner is available only after LoadItems has run.
        /// </summary>
        private IAppContext appContext;
        private Color defaultRowBackColor;
        private Color alternatingRowBackColor;
        private IContainer components;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private FlowLayoutPanel flowLayoutPanel1;
        private DataGridView dataGridView;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private BindingSource bindingSource;

        #endregion Fields

        #region Constructors

        public PidImporter()
        {
            InitializeComponent();

            // Captured right after InitializeComponent so SetGridEnabled can restore the designer
            // colours, white rows and WhiteSmoke alternating rows, after greying the grid out.
            defaultRowBackColor = dataGridView.RowsDefaultCellStyle.BackColor;
            alternatingRowBackColor = dataGridView.AlternatingRowsDefaultCellStyle.BackColor;
            // Runs after InitializeComponent so the localized texts replace the texts set there.
            ApplyResourceStrings();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// radioButton1 starts checked, so a new control reports Off; choosing the second radio
        /// button makes it On.
        /// </summary>
        internal Toggle ImportSource => (radioButton1.Checked) ? Toggle.Off : Toggle.On;

        /// <summary>
        /// Walks every grid row and pairs it with its bound PidEntry, keeping only rows whose
        /// Selected flag is set. Each kept row becomes a ManufacturedItem created against
        /// ItemCatalog.Current, and a new list is built on every read.
        /// </summary>
        internal System.Collections.Generic.IList<ManufacturedItem> SelectedItems =>
            dataGridView.Rows.Cast<DataGridViewRow>().Select(row => new global::App.RowPair<DataGridViewRow, PidEntry>(row,
                (PidEntry)row.DataBoundItem)).Where(pair => pair.Entry.Selected)
                    .Select(pair => ManufacturedItem.Create(pair.Entry.PidItem, ItemCatalog.Current)).ToList();

        #endregion Properties

        #region Methods

        public void LoadItems(IAppContext appContext)
        {
            this.appContext = appContext;
            dataGridView.SuspendLayout();
            try
            {
                // Items whose name and manufacturer are already in the catalog are skipped, so the
                // grid offers only items not yet present.
                foreach (var item in ManufacturedItem.GetPredefinedPids())
                {
                    if (!ItemCatalog.Contains(item.Name, item.Manufacturer))
                    {
                        bindingSource.Add(new PidEntry(item));
                    }
                }
            }
            finally
            {
                dataGridView.ResumeLayout();
            }

            // The file option is checked by default, so the grid starts disabled to match it.
            SetGridEnabled(false);
        }

        public void ApplyResourceStrings()
        {
            radioButton1.Text = wms.ImportFromFileText;
            radioButton2.Text = wms.ImportPredefinedPidText;
            dataGridViewCheckBoxColumn1.HeaderText = wms.SelectedText;
            dataGridViewTextBoxColumn1.HeaderText = wms.NameText;
            dataGridViewTextBoxColumn2.HeaderText = wms.CategoryText;
            dataGridViewTextBoxColumn3.HeaderText = wms.ManufacturerText;
        }

        /// <summary>
        /// Setting Enabled alone leaves the rows looking the same, so when disabling, both row
        /// styles are switched to ControlDark. Enabling puts back the colours saved in the
        /// constructor.
        /// </summary>
        private void SetGridEnabled(bool value)
        {
            dataGridView.Enabled = value;
            if (value)
            {
                dataGridView.RowsDefaultCellStyle.BackColor = defaultRowBackColor;
                dataGridView.AlternatingRowsDefaultCellStyle.BackColor = alternatingRowBackColor;
                return;
            }
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.ControlDark;
            dataGridView.RowsDefaultCellStyle.BackColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// Wired only to radioButton2.CheckedChanged, which still fires whenever either button is
        /// chosen because the two radio buttons share one panel and uncheck each other. Any
        /// exception is shown through appContext's error banner.
        /// </summary>
        private void OnImportSourceChanged(object sender, EventArgs e)
        {
            try
            {
                SetGridEnabled(ImportSource == Toggle.On);
            }
            catch (Exception ex)
            {
                appContext.ErrorBanner.DisplayError(ex);
            }
        }
        #endregion Methods

        #region Properties

        /// <summary>
        /// No icon is supplied for this view.
        /// </summary>
        public Icon Icon => null;

        public string TitleText => wms.UserPIDImporterCaption;

        #endregion Properties

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var dataGridViewCellStyle = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            flowLayoutPanel1 = new FlowLayoutPanel();
            dataGridView = new DataGridView();
            bindingSource = new BindingSource(components);
            dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)dataGridView).BeginInit();
            ((ISupportInitialize)bindingSource).BeginInit();
            SuspendLayout();
            radioButton2.AutoSize = true;
            radioButton2.Font = new Font(global::App.PayloadLoader.ddb(), 8.25f, FontStyle.Bold);
            radioButton2.Location = new Point(22, 64);
            radioButton2.Margin = new Padding(6);
            radioButton2.Name = global::App.PayloadLoader.ddc();
            radioButton2.Size = new Size(288, 30);
            radioButton2.TabIndex = 1;
            radioButton2.TabStop = true;
            radioButton2.Text = global::App.PayloadLoader.ddd();
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.CheckedChanged += OnImportSourceChanged;
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            flowLayoutPanel1.SetFlowBreak(radioButton1, true);
            radioButton1.Font = new Font(global::App.PayloadLoader.ddb(), 8.25f, FontStyle.Bold);
            radioButton1.Location = new Point(22, 22);
            radioButton1.Margin = new Padding(6);
            radioButton1.Name = global::App.PayloadLoader.dde();
            radioButton1.Size = new Size(205, 30);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = global::App.PayloadLoader.ddf();
            radioButton1.UseVisualStyleBackColor = true;
            flowLayoutPanel1.Controls.Add(radioButton1);
            flowLayoutPanel1.Controls.Add(radioButton2);
            flowLayoutPanel1.Controls.Add(dataGridView);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(0, 0);
            flowLayoutPanel1.Margin = new Padding(6);
            flowLayoutPanel1.Name = global::App.PayloadLoader.ddg();
            flowLayoutPanel1.Padding = new Padding(16);
            flowLayoutPanel1.Size = new Size(1154, 533);
            flowLayoutPanel1.TabIndex = 0;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle.BackColor = Color.WhiteSmoke;
            dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            dataGridView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView.ColumnHeadersHeight = 24;
            dataGridView.Columns.AddRange(new DataGridViewColumn[4]
            {
                dataGridViewCheckBoxColumn1,
                dataGridViewTextBoxColumn1,
                dataGridViewTextBoxColumn2,
                dataGridViewTextBoxColumn3
            });
            dataGridView.DataSource = bindingSource;
            dataGridView.Location = new Point(28, 106);
            dataGridView.Margin = new Padding(12, 6, 6, 6);
            dataGridView.MultiSelect = false;
            dataGridView.Name = global::App.PayloadLoader.ddh();
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new Size(1102, 417);
            dataGridView.TabIndex = 3;
            bindingSource.DataSource = typeof(PidEntry);
            dataGridViewCheckBoxColumn1.DataPropertyName = global::App.PayloadLoader.ddi();
            dataGridViewCheckBoxColumn1.FillWeight = 15f;
            dataGridViewCheckBoxColumn1.HeaderText = global::App.PayloadLoader.ddi();
            dataGridViewCheckBoxColumn1.Name = global::App.PayloadLoader.ddj();
            dataGridViewTextBoxColumn1.DataPropertyName = global::App.PayloadLoader.dcx();
            dataGridViewTextBoxColumn1.FillWeight = 31.81049f;
            dataGridViewTextBoxColumn1.HeaderText = global::App.PayloadLoader.dcx();
            dataGridViewTextBoxColumn1.Name = global::App.PayloadLoader.ddk();
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn2.DataPropertyName = global::App.PayloadLoader.dcr();
            dataGridViewTextBoxColumn2.FillWeight = 31.81049f;
            dataGridViewTextBoxColumn2.HeaderText = global::App.PayloadLoader.dcr();
            dataGridViewTextBoxColumn2.Name = global::App.PayloadLoader.ddl();
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn3.DataPropertyName = global::App.PayloadLoader.dcu();
            dataGridViewTextBoxColumn3.FillWeight = 31.81049f;
            dataGridViewTextBoxColumn3.HeaderText = global::App.PayloadLoader.dcu();
            dataGridViewTextBoxColumn3.Name = global::App.PayloadLoader.ddm();
            dataGridViewTextBoxColumn3.ReadOnly = true;
            base.AutoScaleDimensions = new SizeF(12f, 25f);
            base.AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(flowLayoutPanel1);
            base.Margin = new Padding(6, 6, 6, 6);
            Name = global::App.PayloadLoader.ddn();
            base.Size = new Size(1154, 533);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((ISupportInitialize)dataGridView).EndInit();
            ((ISupportInitialize)bindingSource).EndInit();
            ResumeLayout(false);
        }
        #endregion Methods
    }

    /// <summary>
    /// Grid row object that wraps one PidCodepoint and forwards its name, category and manufacturer
    /// for the read-only columns. It also carries the Selected flag that SelectedItems filters on.
    /// </summary>
    internal class PidEntry
    {
        #region Fields

        private bool selected;

        #endregion Fields

        #region Constructors

        public PidEntry(PidCodepoint pid)
        {
            PidItem = pid;
        }

        #endregion Constructors

        #region Properties

        public PidCodepoint PidItem { get; private set; }

        public bool Selected
        {
            get => this.selected;
            set => selected = value;
        }

        public string Name => PidItem.Name;
        public string Category => PidItem.Category;
        public string Manufacturer => PidItem.Manufacturer;

        #endregion Properties

        public PidCodepoint GetPid() => PidItem;

        public string GetName() => Name;
    }
}
