using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using HostEvents;
using PidPlugins;
using WelmeBex.Controls.Common;
using WelmeBex.Interfaces;

namespace PluginHosting
{
    /// <summary>
    /// A plug-in PID list: the readings of one plugin source, searchable and sorted like the
    /// other PID lists.
    /// </summary>
    public class PluginPidListControl : UserControl
    {
        private readonly SearchableListBox listBox = new SearchableListBox();
        private IErrorDisplay errorDisplay;

        public PluginPidListControl()
        {
            listBox.Dock = DockStyle.Fill;
            listBox.UnderlyingListBox.Sorted = true;
            listBox.SearchBoxVisible = true;
            listBox.ItemDoubleClicked += new EventHandler<ListBoxItemEventArgs>(ListBox_ItemDoubleClicked);
            Controls.Add(listBox);
        }

        /// <summary>
        /// Raised when a PID of the list is double clicked.
        /// </summary>
        public event EventHandler<ListBoxItemEventArgs> ItemDoubleClicked;

        /// <summary>
        /// Fills the list with the source's PIDs; errors of the list are shown on the display.
        /// </summary>
        public void Initialize(IErrorDisplay errorDisplay, EcuSelectionModel displaySettings, EcuSelectionModel obd, PidSource source)
        {
            this.errorDisplay = errorDisplay;
            listBox.BeginUpdate();
            try
            {
                listBox.Clear();
                foreach (DataMapping pid in source.GetPids())
                {
                    listBox.AddItem(pid);
                }
            }
            finally
            {
                listBox.EndUpdate();
            }
        }

        public DataMapping[] GetSelectedItems()
        {
            List<DataMapping> selected = new List<DataMapping>(listBox.SelectedItems.Count);
            foreach (DataMapping item in listBox.SelectedItems)
            {
                selected.Add(item);
            }
            return selected.ToArray();
        }

        /// <summary>
        /// The PIDs the list shows, under the search typed.
        /// </summary>
        public DataMapping[] GetAllItems()
        {
            List<DataMapping> items = new List<DataMapping>(listBox.UnderlyingListBox.Items.Count);
            foreach (DataMapping item in listBox.UnderlyingListBox.Items)
            {
                items.Add(item);
            }
            return items.ToArray();
        }

        private void ListBox_ItemDoubleClicked(object sender, ListBoxItemEventArgs e)
        {
            try
            {
                EventHandler<ListBoxItemEventArgs> handler = ItemDoubleClicked;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                if (errorDisplay == null)
                {
                    throw;
                }
                errorDisplay.DisplayError(ex);
            }
        }
    }
}
