using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Controls.Common;
using Units;

namespace App.Search
{
    /// <summary>
    /// A user control which can select an item by typing a search text
    /// or by clicking on it in a list.
    /// </summary>
    public partial class SearchControl : UserControl
    {
        /// <summary>
        /// Event which is fired whenever double-clicked on a specific item in the list.
        /// </summary>
        public event EventHandler<ListBoxItemEventArgs> ItemDoubleClicked;

        IErrorDisplay ErrorDisplay;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelSearch;
        private Label labelFilter;
        private ComboBox comboBoxFilter;
        private EmptyTextBox textBoxAssistedSearchLeft;
        private DataGridView dataGridViewPIDs;
        private BindingSource bindingSource;
        private DataGridViewTextBoxColumn firstColumn;
        private DataGridViewTextBoxColumn secondColumn;
        private DataGridViewTextBoxColumn thirdColumn;
        private DataGridViewTextBoxColumn fourthColumn;

        public SearchControl()
        {
            InitializeComponent();

            // Every edit of the search text re-runs the filter, so an empty box also triggers it.
            textBoxAssistedSearchLeft.TextChanged += this.Filter;
            // Only a double-click on a grid cell reports an item; a single click only selects it.
            dataGridViewPIDs.CellDoubleClick += this.TriggerSelectionEvent;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's container is disposed here; other fields are released through
            // the base call.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows only the rows whose item matches the search text.
        /// </summary>
        private void Filter(object sender, EventArgs e)
        {
            dataGridViewPIDs.CurrentCell = null;
            foreach (DataGridViewRow row in dataGridViewPIDs.Rows)
            {
                var result = row.DataBoundItem as UnitsResult;
                if (result != null)
                    row.Visible = MatchesFilter(result.PID);
            }
        }

        /// <summary>
        /// An item matches when its text holds the search text, whatever the case; an empty search
        /// text matches every item.
        /// </summary>
        private bool MatchesFilter(SearchItem item)
        {
            string text = textBoxAssistedSearchLeft.Text;
            return string.IsNullOrEmpty(text)
                || (item.Text ?? string.Empty).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Reports the item of the double-clicked row; a double click on the header row reports
        /// nothing.
        /// </summary>
        private void TriggerSelectionEvent(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            var result = dataGridViewPIDs.Rows[e.RowIndex].DataBoundItem as UnitsResult;
            if (result != null)
                ItemDoubleClicked?.Invoke(this, new ListBoxItemEventArgs(result.PID, e.RowIndex));
        }

        private sealed partial class ResultFilter
        {
            public SearchControl Owner;
            public IUnitSource UnitSource;

            internal bool Matches(SearchItem item)
            {
                // The match rule lives on the owning control, so Owner must be set before any item
                // is filtered.
                return Owner.MatchesFilter(item);
            }

            internal UnitsResult CreateUnitsItem(SearchItem item)
            {
                return new UnitsResult(item, UnitSource);
            }
        }
    }

    /// <summary>
    /// Helpful wrapper for DataGridView... that allows binding units.
    /// </summary>
    partial class UnitsResult
    {
        /// <summary>
        /// The item shown in the row.
        /// </summary>
        public SearchItem PID { get; private set; }

        /// <summary>
        /// Constructs with the item and the display units source.
        /// </summary>
        /// <param name="item">Item reference.</param>
        /// <param name="unitSource">Display units source.</param>
        internal UnitsResult(SearchItem item, IUnitSource unitSource)
        {
            // The item is stored before the units lookup, which reads it back through PID.
            this.PID = item;

            // The item must implement IUnitReference; otherwise the cast throws an
            // InvalidCastException.
            this.Units = ((IUnitReference)PID).ReferenceFor(unitSource);
        }

        /// <summary>
        /// The display's units.
        /// </summary>
        public string Units { get; private set; }
    }
}
