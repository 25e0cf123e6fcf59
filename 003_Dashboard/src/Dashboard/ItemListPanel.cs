/*
 * Shows the items returned by ItemCatalog.GetAll() in a list view and narrows them with a category
 * combo box and a manufacturer combo box. Bind stores the host context, fills both filters and
 * only then subscribes to their changes, so later filter changes rebuild the list through
 * RefreshItems. The list itself is filled only by RefreshItems, and every row keeps its BrowseItem
 * in Tag. SelectedItem, AllItems and the double-click handler all read the item back from that
 * Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Controls.Common;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using Core;

namespace Dashboard
{
    /// <summary>
    /// This user control lists the catalog items, filtered by category and manufacturer, so that one can be selected.
    /// </summary>
    public partial class ItemListPanel : UserControl, IApplyResources
    {
        #region Member Variables

        /// <summary>
        /// Host context set by Bind; used only to show errors, so it is null until Bind runs.
        /// </summary>
        private IAppContext mainWindow;

        #endregion

        #region Constructors and Destructor

        public ItemListPanel()
        {
            this.InitializeComponent();
            // Replaces the designer's texts with resource strings; the hex code column header is
            // not touched here and keeps its designer text.
            this.ApplyResourceStrings();

            // The double-click handler is attached at construction, but the combo box handlers are
            // attached only in Bind.
            this.mOBD2MessagesListView.MouseDoubleClick += new MouseEventHandler(this.mOBD2MessagesListView_MouseDoubleClick);
        }

        #endregion

        #region Public Properties

        internal BrowseItem SelectedItem
        {
            get
            {
                // MultiSelect is off, so the count is 0 or 1; the result is null with no selection
                // or when the Tag is not a BrowseItem.
                if (this.mOBD2MessagesListView.SelectedItems.Count == 1)
                {
                    return (this.mOBD2MessagesListView.SelectedItems[0].Tag as BrowseItem);
                }
                else
                {
                    return null;
                }
            }
        }

        internal BrowseItem[] AllItems
        {
            get
            {
                // Holds only the rows that passed the current filters, in the list's sorted order,
                // not the whole catalog.
                List<BrowseItem> messages = new List<BrowseItem>(this.mOBD2MessagesListView.Items.Count);

                for (int i = 0; i < this.mOBD2MessagesListView.Items.Count; i++)
                {
                    messages.Add((BrowseItem)this.mOBD2MessagesListView.Items[i].Tag);
                }

                return messages.ToArray();
            }
        }

        internal event EventHandler SelectionChanged
        {
            // Forwards to the list view's event, so handlers receive the list view, not this
            // panel, as sender.
            add { this.mOBD2MessagesListView.SelectedIndexChanged += value; }
            remove { this.mOBD2MessagesListView.SelectedIndexChanged -= value; }
        }

        #endregion

        #region Public Events

        public event EventHandler<ListBoxItemEventArgs> ItemDoubleClicked;

        #endregion

        #region Private Methods

        #region Initialization

        /// <summary>
        /// Filling the filters before hooking SelectedIndexChanged keeps their initial
        /// SelectedIndex = 0 from triggering a refresh. Bind does not fill the list; RefreshItems
        /// must be called for that.
        /// </summary>
        internal void Bind(IAppContext mainWindow)
        {
            this.mainWindow = mainWindow;

            // Setup the filters up
            this.PopulateCategoryFilters();
            this.PopulateManufacturerFilters();

            this.mCategoryComboBox.SelectedIndexChanged += new EventHandler(this.mCategoryComboBox_SelectedIndexChanged);
            this.mManufacturerComboBox.SelectedIndexChanged += new EventHandler(this.mManufacturerComboBox_SelectedIndexChanged);
        }

        #endregion

        #region Implementation of IApplyResources

        public void ApplyResourceStrings()
        {
            this.mCategoryLabel.Text = Strings.CategoryText;
            this.mManufacturerLabel.Text = Strings.ManufacturerText;
            this.mNameColumnHeader.Text = Strings.NameText;
            this.mCategoryColumnHeader.Text = Strings.CategoryText;
            this.mManufacturerColumnHeader.Text = Strings.ManufacturerText;
        }

        #endregion


        /// <summary>
        /// With UpdateFilter true, both combo boxes are refilled first: category falls back to All,
        /// and manufacturer keeps its previous text if that text is still offered.
        /// </summary>
        internal void RefreshItems(bool UpdateFilter)
        {
            if (UpdateFilter)
            {
                PopulateCategoryFilters();
                PopulateManufacturerFilters();
            }

            this.mOBD2MessagesListView.BeginUpdate();
            try
            {
                this.mOBD2MessagesListView.Items.Clear();

                foreach (BrowseItem message in ItemCatalog.GetAll())
                {
                    bool match = true;

                    // Index 0 is the All entry, so only an index above 0 filters.
                    if (this.mCategoryComboBox.SelectedIndex > 0)
                    {
                        match = (message.Category == (string)this.mCategoryComboBox.SelectedItem.ToString());
                    }

                    // With a manufacturer chosen, any item that is not a ManufacturedItem is
                    // dropped. The &= keeps an earlier category mismatch false: category Engine
                    // plus manufacturer X admits only ManufacturedItems matching both.
                    if (this.mManufacturerComboBox.SelectedIndex > 0)
                    {
                        if (message is ManufacturedItem)
                        {
                            match &= ((ManufacturedItem)message).Manufacturer == this.mManufacturerComboBox.SelectedItem.ToString();
                        }
                        else
                        {
                            match = false;
                        }
                    }

                    if (match)
                    {
                        // Items without a manufacturer show an empty third column.
                        string manufacturerName = string.Empty;

                        if (message is ManufacturedItem)
                        {
                            manufacturerName = ((ManufacturedItem)message).Manufacturer;
                        }

                        // Cell order matches the designer's columns: Name, Category, Manufacturer,
                        // Hex Code.
                        ListViewItem item = new ListViewItem(new string[] { message.Name, message.Category, manufacturerName, message.SingleFrameRequest.ToHexCode() });
                        item.Tag = message;
                        this.mOBD2MessagesListView.Items.Add(item);
                    }
                }
            }
            finally
            {
                // Sorting and EndUpdate run in finally, so redrawing resumes even if building the
                // rows throws. Ascending sorting orders rows by their first cell, the name.
                this.mOBD2MessagesListView.Sorting = SortOrder.Ascending;
                this.mOBD2MessagesListView.Sort();
                this.mOBD2MessagesListView.EndUpdate();
            }
        }

        /// <summary>
        /// Collects distinct, non-empty categories in first-seen catalog order after the All entry.
        /// The previous selection is not kept, so the filter always returns to All.
        /// </summary>
        private void PopulateCategoryFilters()
        {
            this.mCategoryComboBox.BeginUpdate();
            try
            {
                this.mCategoryComboBox.Items.Clear();
                this.mCategoryComboBox.Items.Add(Strings.AllText);

                List<string> categories = new List<string>();

                foreach (BrowseItem message in ItemCatalog.GetAll())
                {
                    string category = message.Category;

                    if (!string.IsNullOrEmpty(category))
                    {
                        if (!categories.Contains(category))
                        {
                            categories.Add(category);
                        }
                    }
                }

                foreach (string category in categories)
                {
                    this.mCategoryComboBox.Items.Add(category);
                }
            }
            finally
            {
                this.mCategoryComboBox.EndUpdate();
            }

            this.mCategoryComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Saves the current manufacturer text before clearing the items, so the choice can be
        /// restored after the rebuild.
        /// </summary>
        private void PopulateManufacturerFilters()
        {
            string selectedString = null;

            this.mManufacturerComboBox.BeginUpdate();
            try
            {
                if (this.mManufacturerComboBox.SelectedItem != null)
                {
                    selectedString = this.mManufacturerComboBox.SelectedItem.ToString();
                }

                this.mManufacturerComboBox.Items.Clear();
                this.mManufacturerComboBox.Items.Add(Strings.AllText);

                List<string> manufacturers = new List<string>();

                // Only ManufacturedItem entries supply names; blanks and duplicates are skipped.
                foreach (BrowseItem message in ItemCatalog.GetAll())
                {
                    if (message is ManufacturedItem)
                    {
                        string manufacturer = ((ManufacturedItem)message).Manufacturer;

                        if (!string.IsNullOrEmpty(manufacturer))
                        {
                            if (!manufacturers.Contains(manufacturer))
                            {
                                manufacturers.Add(manufacturer);
                            }
                        }
                    }
                }

                foreach (string manufacturer in manufacturers)
                {
                    this.mManufacturerComboBox.Items.Add(manufacturer);
                }
            }
            finally
            {
                this.mManufacturerComboBox.EndUpdate();
            }


            // Restores the first item whose text equals the saved one. If that manufacturer is
            // gone from the catalog, or nothing was selected, control falls through to the All
            // entry.
            if (!string.IsNullOrEmpty(selectedString))
            {
                for (int i = 0; i < this.mManufacturerComboBox.Items.Count; i++)
                {
                    if (this.mManufacturerComboBox.Items[i].ToString() == selectedString)
                    {
                        this.mManufacturerComboBox.SelectedIndex = i;

                        return;
                    }
                }
            }

            this.mManufacturerComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Sends errors to the host's banner, which is why Bind must have run first.
        /// </summary>
        private void ShowException(Exception exception)
        {
            this.mainWindow.ErrorBanner.DisplayError(exception);
        }

        private void mCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps an exception thrown while rebuilding from leaving the event handler; the error
            // is shown in the banner instead.
            try
            {
                this.RefreshItems(false);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        private void mManufacturerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshItems(false);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        private void mOBD2MessagesListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem selectedItem = null;
            int index = 0;

            //We don't want 'proper' double clicks here, only when the click to select the item occurs on the text itself
            foreach (ListViewItem item in this.mOBD2MessagesListView.Items)
            {
                if (this.mOBD2MessagesListView.GetItemRect(index).Contains(e.Location))
                {
                    selectedItem = item;

                    break;
                }

                index++;
            }

            // Rows built by RefreshItems always carry a Tag; the null check covers any other row.
            if ((selectedItem != null) && (selectedItem.Tag != null))
            {
                this.OnItemDoubleClicked(new ListBoxItemEventArgs(selectedItem.Tag));
            }
        }
        #endregion

        protected void OnItemDoubleClicked(ListBoxItemEventArgs e)
        {
            // Copying the delegate to a local keeps a handler removed between the check and the
            // call from causing a null invocation; the sender passed is this panel.
            EventHandler<ListBoxItemEventArgs> handler = this.ItemDoubleClicked;

            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
