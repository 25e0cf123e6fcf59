using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WelmeBex.Resources.General;

namespace WelmeBex.Controls.Common
{
    /// <summary>
    /// User control that contains a <see cref="TextBox" /> and a filterable <see cref="ListBox" />.
    /// </summary>
    public class SearchableListBox : UserControl
    {
        private IContainer components;
        private EmptyTextBox filterTextBox;
        private ListBox listBox;
        /// <summary>
        /// Master list of every added item, filtered or not; listBox only ever holds the subset
        /// matching the current filter, so refiltering rebuilds from here.
        /// </summary>
        private List<object> _items = new List<object>();

        /// <summary>
        /// Initializes a new SearchableListBox.
        /// </summary>
        public SearchableListBox()
        {
            InitializeComponent();
            // Overrides the hard-coded hint set in InitializeComponent with the localized string.
            filterTextBox.EmptyText = Strings.TypeSearchHereText;
        }

        /// <summary>
        /// Raised when an item in the ListBox is double clicked.
        /// </summary>
        public event EventHandler<ListBoxItemEventArgs> ItemDoubleClicked;

        /// <summary>
        /// Gets the underlying <see cref="ListBox" />.
        /// </summary>
        public ListBox UnderlyingListBox
        {
            get { return listBox; }
        }

        /// <summary>
        /// Gets or sets whether the searchbox is visible.
        /// </summary>
        public bool SearchBoxVisible
        {
            get { return filterTextBox.Visible; }
            set { filterTextBox.Visible = value; }
        }

        /// <summary>
        /// Gets a collection on selected items.
        /// </summary>
        public ListBox.SelectedObjectCollection SelectedItems
        {
            get { return listBox.SelectedItems; }
        }

        /// <summary>
        /// Clears all items.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
            listBox.Items.Clear();
        }

        /// <summary>
        /// Begins updating items.
        /// </summary>
        public void BeginUpdate()
        {
            listBox.BeginUpdate();
        }

        /// <summary>
        /// Ends updating items.
        /// </summary>
        public void EndUpdate()
        {
            listBox.EndUpdate();
        }

        /// <summary>
        /// Adds the given <paramref name="item" /> to the <see cref="ListBox" />.
        /// </summary>
        /// <param name="item">Item to add.</param>
        public void AddItem(object item)
        {
            _items.Add(item);
            // Items added while a filter is active appear only if they match, keeping listBox
            // consistent with the filter.
            if (IsMatch(item.ToString()))
            {
                listBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Raises the <see cref="ItemDoubleClicked" /> event.
        /// </summary>
        /// <param name="e"><see cref="ListBoxItemEventArgs" /> for the event.</param>
        protected void OnItemDoubleClicked(ListBoxItemEventArgs e)
        {
            // Copied to a local so a handler unsubscribing on another thread cannot null it
            // between check and call.
            var handler = ItemDoubleClicked;
            handler?.Invoke(this, e);
        }

        private void FilterTextChanged(object sender, EventArgs e)
        {
            listBox.BeginUpdate();
            try
            {
                // Rebuilt from _items on every keystroke; BeginUpdate and EndUpdate around it
                // avoid repainting per added item, and finally keeps the list from staying frozen
                // if ToString throws.
                listBox.Items.Clear();
                foreach (var item in _items)
                {
                    if (IsMatch(item.ToString()))
                    {
                        listBox.Items.Add(item);
                    }
                }
            }
            finally
            {
                listBox.EndUpdate();
            }
        }

        /// <summary>
        /// Reports the item actually under the pointer rather than the current selection.
        /// </summary>
        private void ListBoxMouseDoubleClick(object sender, MouseEventArgs e)
        {
            object selectedItem = null;
            int x = 0;
            foreach (var item in listBox.Items)
            {
                // Finds the item under the pointer by hit-testing each visible row's rectangle, so
                // a double-click on blank space below the last item raises no event.
                if (listBox.GetItemRectangle(x).Contains(e.Location))
                {
                    selectedItem = item;
                    break;
                }
                x++;
            }
            if (selectedItem != null)
            {
                OnItemDoubleClicked(new ListBoxItemEventArgs(selectedItem));
            }
        }

        private bool IsMatch(string value)
        {
            // Case-insensitive substring match; an empty filter matches everything. The Text
            // getter of EmptyTextBox returns empty while the hint is shown, so the hint itself
            // never acts as a filter.
            return String.IsNullOrEmpty(filterTextBox.Text) || value.ToString().ToLower().Contains(filterTextBox.Text.ToLower());
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            filterTextBox = new EmptyTextBox();
            listBox = new ListBox();
            SuspendLayout();

            filterTextBox.Dock = DockStyle.Top;
            filterTextBox.EmptyText = "Type Search Here";
            filterTextBox.ForeColor = Color.Silver;
            filterTextBox.Location = new Point(0, 0);
            filterTextBox.Name = "filterTextBox";
            filterTextBox.Size = new Size(255, 20);
            filterTextBox.TabIndex = 0;
            filterTextBox.TextChanged += FilterTextChanged;

            listBox.Dock = DockStyle.Fill;
            listBox.FormattingEnabled = true;
            listBox.Location = new Point(0, 20);
            listBox.Name = "listBox";
            listBox.Size = new Size(255, 186);
            listBox.TabIndex = 1;
            listBox.MouseDoubleClick += ListBoxMouseDoubleClick;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(listBox);
            Controls.Add(filterTextBox);
            Name = "SearchableListBox";
            Size = new Size(255, 208);
            ResumeLayout(false);
            PerformLayout();
        }
    }

    public class ListBoxItemEventArgs : EventArgs
    {
        public ListBoxItemEventArgs(object item)
        {
            Item = item;
        }

        public ListBoxItemEventArgs(object item, int index)
            : this(item)
        {
            Index = index;
        }

        public object Item { get; private set; }

        /// <summary>
        /// The list index of the item.
        /// </summary>
        public int Index { get; private set; }
    }
}
