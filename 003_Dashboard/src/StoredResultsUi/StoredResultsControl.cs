using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace StoredResultsUi
{
    /// <summary>
    /// Lists stored results, newest first as given, each with its description and the time it was
    /// stored, and lets the user pick one.
    /// </summary>
    public class StoredResultsControl : UserControl
    {
        private readonly ListView resultsListView;
        private readonly ImageList images;

        public StoredResultsControl()
        {
            this.images = new ImageList();
            this.resultsListView = new ListView();
            this.resultsListView.Dock = DockStyle.Fill;
            this.resultsListView.View = View.Details;
            this.resultsListView.HeaderStyle = ColumnHeaderStyle.None;
            this.resultsListView.FullRowSelect = true;
            this.resultsListView.MultiSelect = false;
            this.resultsListView.HideSelection = false;
            this.resultsListView.SmallImageList = this.images;
            this.resultsListView.Columns.Add(string.Empty, 240);
            this.resultsListView.Columns.Add(string.Empty, 140);
            this.Controls.Add(this.resultsListView);
            this.Size = new Size(400, 240);
        }

        /// <summary>
        /// Shows the results of the database, each marked with the image.
        /// </summary>
        public void Initialize(Dashboard.IErrorBanner errorBanner, Storage.Database database, List<Storage.StoredResult> results, Image image)
        {
            this.images.Images.Clear();
            if (image != null)
            {
                this.images.Images.Add(image);
            }
            this.resultsListView.Items.Clear();
            foreach (Storage.StoredResult result in results)
            {
                ListViewItem item = new ListViewItem(result.Description, image != null ? 0 : -1);
                item.SubItems.Add(result.TimeStamp.ToString("g"));
                item.Tag = result;
                this.resultsListView.Items.Add(item);
            }
            if (this.resultsListView.Items.Count > 0)
            {
                this.resultsListView.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// The picked result, or null when none is picked.
        /// </summary>
        public Storage.StoredResult GetSelectedResult()
        {
            if (this.resultsListView.SelectedItems.Count == 0)
            {
                return null;
            }
            return (Storage.StoredResult)this.resultsListView.SelectedItems[0].Tag;
        }
    }
}
