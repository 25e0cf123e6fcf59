/*
 * Lists PIDs so the user can pick one, from one of two sources. In live mode it shows the PID
 * provider's full list, filtered to supported PIDs when the menu item is checked and a supported
 * set is known. In playback mode it shows the catalog's manufactured items. Toggling the filter
 * refills the list. Double-clicking an item closes the parent form with OK, so the caller can then
 * read SelectedItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Controls.Common;
using WelmeBex.Resources;
using Core;
using HostEvents;

namespace Dashboard
{
    public class PidSelectorControl : UserControl, IHasDisplayOptions, IApplyResources
    {
        private IAppContext mDataSource;

        private bool mIsPlaybackMode;

        private IEnumerable<PidCodepoint> mSupportedPIDs;

        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer;
        private SearchableListBox combinedPidList;
        private ToolStrip toolStrip;
        private ToolStripDropDownButton filterDropDown;
        private ToolStripMenuItem showSupportedPidsOnlyToolStripMenuItem;

        public PidSelectorControl()
        {
            InitializeComponent();
            ApplyResourceStrings();
            // Single selection means the first selected entry is the user's only pick.
            combinedPidList.UnderlyingListBox.SelectionMode = SelectionMode.One;
        }

        internal BoundValueSource SelectedItem
        {
            get
            {
                if (combinedPidList.SelectedItems.Count > 0)
                {
                    // Gives null when nothing is selected or when the selected item is not a
                    // BoundValueSource.
                    return combinedPidList.SelectedItems[0] as BoundValueSource;
                }
                else
                {
                    return null;
                }
            }
        }

        public void Load(IAppContext dataSource, bool isPlaybackMode)
        {
            mDataSource = dataSource;
            mIsPlaybackMode = isPlaybackMode;
            // Supported PIDs are fetched only with a live connection outside playback; otherwise
            // mSupportedPIDs keeps its earlier value, which may be null.
            if (mDataSource.Obd.GetConnection().IsConnected() && !isPlaybackMode)
            {
                SetSupportedPids(mDataSource.Obd.GetPidProvider().GetSupportedPids());
            }
            PopulateList();
        }

        public void ApplyResourceStrings()
        {
            showSupportedPidsOnlyToolStripMenuItem.Text = WelmeBex.Resources.General.Strings.SupportedPidsOnlyText;
            filterDropDown.Text = WelmeBex.Resources.General.Strings.FilterText;
        }

        public void SetSupportedPids(PidCodepoint[] supportedPIDGroups)
        {
            // A new list is built from the array, so later changes to the caller's array do not
            // affect filtering.
            this.mSupportedPIDs = new List<PidCodepoint>(supportedPIDGroups);
        }

        private void PopulateList()
        {
            // The rebuild is bracketed by BeginUpdate and EndUpdate, and finally makes sure
            // EndUpdate runs even if a provider call throws.
            combinedPidList.BeginUpdate();
            try
            {
                combinedPidList.Clear();
                if (!mIsPlaybackMode)
                {
                    foreach (PidCodepoint pidInfo in mDataSource.Obd.GetPidProvider().GetAllPids())
                    {
                        // An item is shown when no supported set is known, the filter is
                        // unchecked, or the PID is in the set. For example, with the filter
                        // checked and the set {A}, only A is listed; with a null set, every PID is
                        // listed.
                        if ((mSupportedPIDs == null) || (!showSupportedPidsOnlyToolStripMenuItem.Checked) ||
                            (mSupportedPIDs.Contains(pidInfo)))
                        {
                            combinedPidList.AddItem(new BoundValueSource(pidInfo));
                        }
                    }
                }
                else
                {
                    foreach (BrowseItem pidInfo in ItemCatalog.GetItems())
                    {
                        // In playback mode only ManufacturedItem entries are listed, and the
                        // supported-only filter has no effect.
                        if (pidInfo is ManufacturedItem)
                        {
                            combinedPidList.AddItem(new PidListItem(pidInfo));
                        }
                    }
                }
            }
            finally
            {
                combinedPidList.EndUpdate();
            }
        }

        private void combinedPidList_ItemDoubleClicked(object sender, ListBoxItemEventArgs e)
        {
            try
            {
                // Setting the dialog result closes a modal parent; the catch swallows failures
                // such as there being no parent form.
                this.ParentForm.DialogResult = DialogResult.OK;
            }
            catch
            {
            }
        }

        private void ShowSupportedPidsOnlyStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckOnClick has already toggled Checked before Click fires, so the refill uses
                // the new filter state.
                PopulateList();
            }
            catch
            {
            }
        }

        public Icon Icon
        {
            get { return null; }
        }

        public string TitleText
        {
            get { return WelmeBex.Resources.General.Strings.PIDSelectorText; }
        }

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
            this.toolStripContainer = new ToolStripContainer();
            this.combinedPidList = new SearchableListBox();
            this.toolStrip = new ToolStrip();
            this.filterDropDown = new ToolStripDropDownButton();
            this.showSupportedPidsOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.combinedPidList);
            this.toolStripContainer.ContentPanel.Size = new Size(315, 172);
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.toolStripContainer.Location = new Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new Size(315, 197);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // combinedPidList
            // 
            this.combinedPidList.Dock = DockStyle.Fill;
            this.combinedPidList.Location = new Point(0, 0);
            this.combinedPidList.Name = "combinedPidList";
            this.combinedPidList.SearchBoxVisible = true;
            this.combinedPidList.Size = new Size(315, 172);
            this.combinedPidList.TabIndex = 1;
            this.combinedPidList.ItemDoubleClicked += new EventHandler<ListBoxItemEventArgs>(this.combinedPidList_ItemDoubleClicked);
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = DockStyle.None;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.filterDropDown });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(315, 25);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // filterDropDown
            // 
            this.filterDropDown.DropDownItems.AddRange(new ToolStripItem[] { this.showSupportedPidsOnlyToolStripMenuItem });
            this.filterDropDown.Image = global::App.Localization.Images.BitmapImage069;
            this.filterDropDown.ImageTransparentColor = Color.Magenta;
            this.filterDropDown.Name = "filterDropDown";
            this.filterDropDown.Size = new Size(62, 22);
            this.filterDropDown.Text = WelmeBex.Resources.General.Strings.FilterText;
            // 
            // showSupportedPidsOnlyToolStripMenuItem
            // 
            this.showSupportedPidsOnlyToolStripMenuItem.Checked = true;
            this.showSupportedPidsOnlyToolStripMenuItem.CheckOnClick = true;
            this.showSupportedPidsOnlyToolStripMenuItem.CheckState = CheckState.Checked;
            this.showSupportedPidsOnlyToolStripMenuItem.Name = "showSupportedPidsOnlyToolStripMenuItem";
            this.showSupportedPidsOnlyToolStripMenuItem.Size = new Size(183, 22);
            this.showSupportedPidsOnlyToolStripMenuItem.Text = WelmeBex.Resources.General.Strings.SupportedPidsOnlyText;
            this.showSupportedPidsOnlyToolStripMenuItem.Click += new EventHandler(this.ShowSupportedPidsOnlyStripMenuItem_Click);
            // 
            // PidSelectorControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Name = "PidSelectorControl";
            this.Size = new Size(315, 197);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
