using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Controls.Common;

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

        private sealed partial class ResultFilter
        {
            public SearchControl Owner;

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
