/*
 * Fills a set of tabbed PID lists (standard, user-defined, per-user items, calculated, registry
 * plugins, plus one optional tab for the active plugin source). A double-click in any of them
 * becomes a single PidChosen event carrying a DataMapping. LoadSession must run first: it stores
 * the context and the onlyChanges flag, builds a filter from the logged PIDs when a plot is open,
 * then fills every list through PopulateLists. Callers read choices back through GetSelectedPids
 * or GetAllPidsInTab, which map the selected tab to its list. ReloadPids and RefreshUserPids
 * rebuild parts of the lists later, running the UI work through UiDispatcher.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Api;
using Core;
using Dashboard;
using Dispatch;
using HostEvents;
using WelmeBex;
using WelmeBex.Controls.Common;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using PidPlugins;
using PluginHosting;

namespace PidSelection
{
    public partial class PidSelectorDialog : UserControl, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// Chooses the source of the standard list: supported PIDs when true, the minimum PID set
        /// when false.
        /// </summary>
        private bool m_onlyChanges;
        private IAppContext m_context;
        /// <summary>
        /// Tab built for the active plugin source, or null when there is none; RebuildPluginTab
        /// replaces it.
        /// </summary>
        private PluginTab m_pluginTab;
        /// <summary>
        /// Logged PIDs of the opened plot; null means no filter, so every PID from the cache is
        /// eligible.
        /// </summary>
        private HashSet<PidCodepoint> m_loadedPIDs;
        /// <summary>
        /// When false, the standard list ignores m_loadedPIDs even if a filter set exists.
        /// </summary>
        private bool m_filterEnabled = true;

        public PidSelectorDialog()
        {
            InitializeComponent();
            ApplyResourceStrings();
            // Sorted lists keep their items in alphabetical order of item text as items are added.
            PIDsListBox.UnderlyingListBox.Sorted = true;
            UserDefinedPIDsListBox.UnderlyingListBox.Sorted = true;
            calculatedListBox.UnderlyingListBox.Sorted = true;
            pluginListBox.UnderlyingListBox.Sorted = true;
            // Enable the search box.
            PIDsListBox.SearchBoxVisible = true;
            calculatedListBox.SearchBoxVisible = true;
            pluginListBox.SearchBoxVisible = true;
            UserDefinedPIDsListBox.SearchBoxVisible = true;
            // Every list shares one handler, so any tab raises the same PidChosen event; the
            // handler accepts either a DataMapping or a BrowseItem.
            PIDsListBox.ItemDoubleClicked += new EventHandler<ListBoxItemEventArgs>(ListBox_ItemDoubleClicked);
            UserDefinedPIDsListBox.ItemDoubleClicked += new EventHandler<ListBoxItemEventArgs>(ListBox_ItemDoubleClicked);
            userPidsPanel.ItemDoubleClicked += new EventHandler<ListBoxItemEventArgs>(ListBox_ItemDoubleClicked);
            calculatedListBox.ItemDoubleClicked += new EventHandler<ListBoxItemEventArgs>(ListBox_ItemDoubleClicked);
            pluginListBox.ItemDoubleClicked += new EventHandler<ListBoxItemEventArgs>(ListBox_ItemDoubleClicked);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the standard list only shows the PIDs of the opened plot.
        /// </summary>
        public bool FilterEnabled
        {
            get
            {
                return m_filterEnabled;
            }
            set
            {
                // Only an actual change rebuilds the list. The rebuild reads m_context, so it
                // needs LoadSession to have run first.
                if (m_filterEnabled != value)
                {
                    m_filterEnabled = value;
                    RefreshStandardPIDsListBox();
                }
            }
        }

        public bool MultiSelect
        {
            get
            {
                // Only the standard list's mode is read back. The setter keeps the standard and
                // user-defined lists in step, while the other lists keep their own mode.
                return PIDsListBox.UnderlyingListBox.SelectionMode != SelectionMode.One;
            }
            set
            {
                // MultiSimple lets each click toggle an item without holding a modifier key.
                SelectionMode mode = value ? SelectionMode.MultiSimple : SelectionMode.One;

                PIDsListBox.UnderlyingListBox.SelectionMode = mode;
                UserDefinedPIDsListBox.UnderlyingListBox.SelectionMode = mode;
            }
        }

        public void LoadSession(IAppContext context)
        {
            // Defaults onlyChanges to true, so the standard list shows supported PIDs.
            LoadSession(context, true);
        }

        public void ApplyResourceStrings()
        {
            userPidsPage.Text = Strings.UserDefinedPIDsText;
            PIDPageStandard.Text = Strings.SAEPidsText;
            pluginTabPage.Text = Strings.PidPluginsText;
            calculatedTabPage.Text = Strings.CalculatedPidsText;
        }

        /// <summary>
        /// Loads the lists for the specified context.
        /// </summary>
        /// <param name="context">The application context.</param>
        /// <param name="onlyChanges">if set to <c>true</c> the standard list shows the supported PIDs.</param>
        public void LoadSession(IAppContext context, bool onlyChanges)
        {
            m_context = context;
            m_onlyChanges = onlyChanges;

            // With no open plot, any filter from an earlier call is left in place; only ReloadPids
            // resets it to null.
            if (m_context.Obd.GetPlotInformation().IsOpened())
            {
                LoadPIDFilter(m_context.Obd.GetPidCache().GetLoggedPids());
            }

            PopulateLists();
        }

        /// <summary>
        /// Removes the <see cref="PIDPageUserDefined"/> tab page.
        /// </summary>
        public void HideStandardPidsTab()
        {
            // The Contains check makes repeated calls harmless.
            if (PIDsTabControl.TabPages.Contains(PIDPageUserDefined))
            {
                PIDsTabControl.TabPages.Remove(PIDPageUserDefined);
            }
        }

        /// <summary>
        /// Removes the Calculated PIDs TabPage
        /// </summary>
        public void HideCalculatedPidsTab()
        {
            if (PIDsTabControl.TabPages.Contains(calculatedTabPage))
            {
                PIDsTabControl.TabPages.Remove(calculatedTabPage);
            }
        }

        /// <summary>
        /// Removes the plugin TabPage
        /// </summary>
        public void HidePidPluginsTab()
        {
            if (PIDsTabControl.TabPages.Contains(pluginTabPage))
            {
                PIDsTabControl.TabPages.Remove(pluginTabPage);
            }
        }                

        /// <summary>
        /// Loads the PID filter.
        /// </summary>
        /// <param name="PIDsIn">The PIDs of the opened plot.</param>
        private void LoadPIDFilter(PidCodepoint[] PIDsIn)
        {
            // The HashSet gives fast per-PID lookups in RefreshStandardPIDsListBox, and duplicate
            // codepoints collapse into one entry.
            m_loadedPIDs = new HashSet<PidCodepoint>(PIDsIn);
        }

        private void RefreshStandardPIDsListBox()
        {
            // BeginUpdate and EndUpdate in try/finally stop per-item redraws and make sure drawing
            // resumes even if the cache call throws.
            PIDsListBox.BeginUpdate();

            try
            {
                PIDsListBox.Clear();
                IEnumerable<PidCodepoint> PIDValues;

                if (m_onlyChanges)
                {
                    PIDValues = m_context.Obd.GetPidCache().GetSupportedPids();
                }
                else
                {
                    PIDValues = m_context.Obd.GetPidCache().GetMinimumPidSet();
                }

                foreach (var PID in PIDValues)
                {
                    // A PID passes when there is no filter, filtering is off, or the plot logged
                    // it. Example: filter {A, B} and cache yields A and C, so only A is listed;
                    // with FilterEnabled false, both A and C are listed.
                    if (m_loadedPIDs == null || m_filterEnabled == false || m_loadedPIDs.Contains(PID))
                    {
                        // Mode six PIDs are skipped in every case, whether or not filtering
                        // applies.
                        if (!EcuSelectionModel.IsModeSixPid(PID))
                        {
                            PIDsListBox.AddItem(new BoundValueSource(PID));
                        }
                    }
                }
            }
            finally
            {
                PIDsListBox.EndUpdate();
            }
        }

        private void PopulateLists()
        {
            RefreshStandardPIDsListBox();

            UserDefinedPIDsListBox.BeginUpdate();

            try
            {
                UserDefinedPIDsListBox.Clear();

                // User-defined entries come from filtering the full codepoint list, not from the
                // context, so this list does not depend on the open plot.
                foreach (ManufacturedItem userDefinedPid in UserDefinedPidFilter.GetUserDefined(PidCodepoint.GetAll()))
                {
                    UserDefinedPIDsListBox.AddItem(new PidListItem(userDefinedPid));
                }
            }
            finally
            {
                UserDefinedPIDsListBox.EndUpdate();
            }

            // Without a valid license, the user, calculated and registry plugin tabs are removed
            // instead of filled.
            if (ApiClient.IsTrial.CurrentLicense.IsValid)
            {
                userPidsPanel.Bind(m_context);
                userPidsPanel.RefreshItems(false);

                calculatedListBox.BeginUpdate();

                try
                {
                    calculatedListBox.Clear();

                    foreach (CalculatedPid calculatedPid in PidCodepoint.GetCalculatedPidManager().GetSupportedPids(m_context.Obd))
                    {
                        calculatedListBox.AddItem(new BoundValueSource(calculatedPid));
                    }
                }
                finally
                {
                    calculatedListBox.EndUpdate();
                }

                // With no registry bindings, the tab is removed rather than left empty.
                if (!PluginRegistry.HasBindings)
                {
                    HidePidPluginsTab();
                }
                else
                {
                    pluginListBox.BeginUpdate();

                    try
                    {
                        pluginListBox.Clear();

                        foreach (PidBinding binding in PluginRegistry.Bindings)
                        {
                            pluginListBox.AddItem(new PidSpecItem(binding));
                        }
                    }
                    finally
                    {
                        pluginListBox.EndUpdate();
                    }
                }
            }
            else
            {
                // Removing a page that is already absent does nothing, so repeated loads do not
                // fail here.
                PIDsTabControl.TabPages.Remove(userPidsPage);
                PIDsTabControl.TabPages.Remove(calculatedTabPage);
                PIDsTabControl.TabPages.Remove(pluginTabPage);
            }

            // Runs whatever the license state, so the active-source tab can appear even when the
            // other optional tabs were removed.
            RebuildPluginTab();
        }

        public void RebuildPluginTab()
        {
            // The old tab is unsubscribed, removed and disposed before a new one is made, so
            // repeated calls never stack tabs or handlers. The -= works because delegates built
            // from the same method and target compare equal.
            if (m_pluginTab != null)
            {
                m_pluginTab.PluginList.ItemDoubleClicked -= new EventHandler<ListBoxItemEventArgs>(ListBox_ItemDoubleClicked);
                PIDsTabControl.TabPages.Remove(m_pluginTab);
                m_pluginTab.Dispose();
                m_pluginTab = null;
            }

            PidSource source = m_context.Plugins.GetActiveSource();

            // A tab is added only when the source has at least one PID.
            if (source != null && source.GetPids().Count > 0)
            {
                m_pluginTab = new PluginTab(source.GetDisplayName());

                PluginPidListControl pluginList = new PluginPidListControl() { Dock = DockStyle.Fill };
                // The error banner is cast to IErrorDisplay; the cast throws if the banner does
                // not implement it.
                pluginList.Initialize((IErrorDisplay)m_context.ErrorBanner, m_context.Obd.GetDisplaySettings(), m_context.Obd, source);

                m_pluginTab.AttachList(pluginList);
                PIDsTabControl.TabPages.Add(m_pluginTab);
                // The new list uses the same double-click handler as the fixed lists, so its items
                // also raise PidChosen.
                pluginList.ItemDoubleClicked += new EventHandler<ListBoxItemEventArgs>(ListBox_ItemDoubleClicked);
            }
        }

        private void ShowExceptionError(Exception ex)
        {
            MessageBox.Show(this, ex.Message, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Maps the selected tab to its list. The user-PID page and the dynamic plugin tab have no
        /// SearchableListBox, so they give null and callers handle them separately.
        /// </summary>
        private SearchableListBox GetSelectedListBox()
        {
            TabPage selectedTab = PIDsTabControl.SelectedTab;

            if (selectedTab == PIDPageStandard)
            {
                return PIDsListBox;
            }

            if (selectedTab == PIDPageUserDefined)
            {
                return UserDefinedPIDsListBox;
            }

            if (selectedTab == calculatedTabPage)
            {
                return calculatedListBox;
            }

            if (selectedTab == pluginTabPage)
            {
                return pluginListBox;
            }

            return null;
        }

        internal DataMapping[] GetSelectedPids()
        {
            if (PIDsTabControl.SelectedTab == userPidsPage)
            {
                // Wraps the panel's single selected item, so this tab yields at most one entry.
                return new DataMapping[] { new PidListItem(userPidsPanel.SelectedItem) };
            }

            SearchableListBox listBox = GetSelectedListBox();

            if (listBox == null)
            {
                PluginTab pluginTab = PIDsTabControl.SelectedTab as PluginTab;
                // When the selected tab is neither a known list tab nor a PluginTab, an empty
                // array is returned.
                return pluginTab != null ? pluginTab.PluginList.GetSelectedItems() : new DataMapping[0];
            }

            List<DataMapping> selected = new List<DataMapping>(listBox.SelectedItems.Count);

            // foreach casts each selected item to DataMapping, so any other item type in a list
            // throws here.
            foreach (DataMapping item in listBox.SelectedItems)
            {
                selected.Add(item);
            }

            return selected.ToArray();
        }

        internal DataMapping[] GetAllPidsInTab()
        {
            if (PIDsTabControl.SelectedTab == userPidsPage)
            {
                List<DataMapping> userPids = new List<DataMapping>();

                foreach (BrowseItem browseItem in userPidsPanel.AllItems)
                {
                    userPids.Add(new PidListItem(browseItem));
                }

                return userPids.ToArray();
            }

            SearchableListBox listBox = GetSelectedListBox();

            if (listBox == null)
            {
                PluginTab pluginTab = PIDsTabControl.SelectedTab as PluginTab;
                return pluginTab != null ? pluginTab.PluginList.GetAllItems() : new DataMapping[0];
            }

            // Reads the inner list box's Items, meaning all entries it currently holds, not just
            // the selected ones.
            List<DataMapping> items = new List<DataMapping>(listBox.UnderlyingListBox.Items.Count);

            foreach (DataMapping item in listBox.UnderlyingListBox.Items)
            {
                items.Add(item);
            }

            return items.ToArray();
        }

        internal void ReloadPids()
        {
            // The filter is recomputed on the calling thread; only the list rebuild is passed to
            // UiDispatcher.
            if (m_context.Obd.GetPlotInformation().IsOpened())
            {
                LoadPIDFilter(m_context.Obd.GetPidCache().GetLoggedPids());
            }
            else
            {
                // No plot is open, so the filter is dropped and the standard list shows every
                // eligible PID again.
                m_loadedPIDs = null;
            }

            UiDispatcher.InvokeOnUi(this, new MethodInvoker(RefreshStandardPIDsOnUi));
        }

        internal void RefreshUserPids()
        {
            // Skips the refresh without a valid license, matching PopulateLists, which removed
            // that tab.
            if (ApiClient.IsTrial.CurrentLicense.IsValid)
            {
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(RefreshUserPidsOnUi));
            }
        }

        private void ListBox_ItemDoubleClicked(object sender, ListBoxItemEventArgs e)
        {
            try
            {
                DataMapping item = null;

                // Items that are neither DataMapping nor BrowseItem are ignored. Exceptions from
                // PidChosen subscribers are also caught below and shown in a message box.
                if (e.Item is DataMapping)
                {
                    item = (DataMapping)(e.Item);
                }
                else if (e.Item is BrowseItem)
                {
                    item = new PidListItem((BrowseItem)(e.Item));
                }

                if (item != null)
                {
                    OnPidChosen(new PidEventArgs(item));
                }
            }
            catch (Exception ex)
            {
                ShowExceptionError(ex);
            }
        }

        /// <summary>
        /// Occurs when a PID is double clicked.
        /// </summary>
        internal event EventHandler<PidEventArgs> PidChosen;        

        /// <summary>
        /// Raises the <see cref="PidChosen"/> event.
        /// </summary>
        /// <param name="e">The <see cref="PidEventArgs"/> instance containing the event data.</param>
        protected void OnPidChosen(PidEventArgs e)
        {
            // Copying the delegate to a local before the null check avoids a race if the last
            // handler unsubscribes between the check and the call.
            EventHandler<PidEventArgs> handler = PidChosen;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        public System.Drawing.Icon Icon
        {
            get { return null; }
        }

        public string TitleText
        {
            get { return Strings.PIDSelectorText; }
        }

        private void RefreshStandardPIDsOnUi()
        {
            // Errors during the dispatched refresh are shown to the user instead of escaping the
            // call.
            try
            {
                RefreshStandardPIDsListBox();
            }
            catch (Exception ex)
            {
                ShowExceptionError(ex);
            }
        }

        private void RefreshUserPidsOnUi()
        {
            try
            {
                // Passes true here, while PopulateLists passes false on the first load.
                userPidsPanel.RefreshItems(true);
            }
            catch (Exception ex)
            {
                ShowExceptionError(ex);
            }
        }

        /// <summary>
        /// The TabPage subclass lets GetSelectedPids and GetAllPidsInTab recognise the dynamic
        /// plugin tab by type and reach its list.
        /// </summary>
        private class PluginTab : TabPage
        {
            internal PluginTab(string name)
                : base(name)
            {
            }

            internal void AttachList(PluginPidListControl list)
            {
                PluginList = list;
                Controls.Add(list);
            }

            internal PluginPidListControl PluginList { get; private set; }
        }
    }

    /// <summary>
    /// Carries the chosen PID to PidChosen subscribers; Pid is set only in the constructor.
    /// </summary>
    public class PidEventArgs : EventArgs
    {
        public PidEventArgs(DataMapping pid)
        {
            Pid = pid;
        }

        public DataMapping Pid { get; private set; }
    }
}
