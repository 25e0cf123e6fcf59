/*
 * Shows one tab per gauge page, each holding a PointGridView bound to the application context,
 * with toolbar buttons to create, configure, delete and clear dashboards and a combo that picks
 * the selected grid's axis. Initialize must run before Active is set or any button is used,
 * because those paths read m_Facilities. The first time Active becomes true, the tabs are built
 * from GaugePages and the control registers itself with the PID monitor, which then asks
 * GetRequestedPids for the selected grid's items. While active, only the selected grid is kept
 * bound. License and connection-state events, marshalled to the UI thread, switch the Configure
 * button on and off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using WelmeBex.Resources;

using Charting;
using Core;
using Dashboard;
using Dispatch;
using Forms2;
using HostEvents;

namespace PidSelection
{
    public partial class DashboardEditor : UserControl, IPlotHost, IConfigurable, IApplyResources
    {
        /// <summary>
        /// Set once by Initialize; Active, the handlers and HandleException all read it.
        /// </summary>
        private IAppContext m_Facilities;
        /// <summary>
        /// Every AxisKind value in enum order. Combo item i stands for m_Layouts[i], so
        /// Array.IndexOf and the combo's SelectedIndex convert between the two.
        /// </summary>
        private AxisKind[] m_Layouts;
        /// <summary>
        /// Guards Initialize so a second call neither refills the combo nor subscribes the two
        /// event handlers again.
        /// </summary>
        private bool m_initialized;
        /// <summary>
        /// Set on the first activation, so tabs are created from GaugePages once; later toggles
        /// only change binding.
        /// </summary>
        private bool m_loaded;
        /// <summary>
        /// Backing value for Active; CurrentEntries returns null whenever it is false.
        /// </summary>
        private bool m_EditMode;

        public DashboardEditor()
        {
            InitializeComponent();
            // Replaces the designer's fixed English texts with resource strings.
            ApplyResourceStrings();
        }

        /// <summary>
        /// Settings of the selected grid, or null when CurrentDashboardControl finds none.
        /// </summary>
        private GaugePage CurrentDashboardData
        {
            get
            {
                PointGridView control = CurrentDashboardControl;
                if (control == null)
                {
                    return null;
                }
                return control.Settings;
            }
        }

        /// <summary>
        /// Null when there are no tabs, no selected tab, or the selected tab's first control is not
        /// a PointGridView.
        /// </summary>
        private PointGridView CurrentDashboardControl
        {
            get
            {
                if (m_tabControl.TabPages.Count == 0)
                {
                    return null;
                }

                TabPage tabPage = m_tabControl.SelectedTab;
                if (tabPage == null)
                {
                    return null;
                }
                return TabPageToDashboardControl(tabPage);
            }
        }

        public bool Active
        {
            get
            {
                return m_EditMode;
            }
            set
            {
                // Assigning the value it already holds does nothing: no rebinding and no Changed
                // event.
                if (m_EditMode != value)
                {
                    m_EditMode = value;
                    if (m_EditMode && !m_loaded)
                    {
                        m_loaded = true;
                        // Adds a default page when none is stored, so there is at least one tab to
                        // select.
                        if (GaugePages.Count == 0)
                        {
                            GaugePages.Add(GaugePage.Default);
                        }
                        foreach (GaugePage page in GaugePages.GetAll())
                        {
                            AddTabPage(page);
                        }
                        // Registration comes after the tabs exist, so the monitor's first
                        // GetRequestedPids call can find a selected grid.
                        m_Facilities.PidMonitor.RegisterPlotHost(this);
                    }
                    else
                    {
                        // Deactivation and every activation after the first raise Changed so
                        // listeners re-read CurrentEntries, which is null while inactive. The
                        // first activation does not raise it.
                        OnChanged(EventArgs.Empty);
                    }
                    // Binds the selected grid to the new mode and unbinds all the others.
                    UpdateDashboardEditMode();
                }
            }
        }

        public void Initialize(IAppContext facilities)
        {
            if (!m_initialized)
            {
                m_initialized = true;
                m_Facilities = facilities;

                // Creates the window handle now rather than at first display, before the handlers
                // below that pass this control to UiDispatcher are subscribed.
                this.CreateHandle();

                // Batches the item changes; the finally makes sure EndUpdate runs even if a
                // description lookup throws.
                m_LayoutComboBox.BeginUpdate();
                try
                {    
                    m_LayoutComboBox.Items.Clear();
                    m_Layouts = ((AxisKind[]) Enum.GetValues(typeof(AxisKind)));
                    foreach (AxisKind layout in m_Layouts)
                    {
                        int index = m_LayoutComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(layout));
                        // Selects the enum's zero value as the default. This fires
                        // LayoutComboBox_SelectedIndexChanged, which finds no tabs yet and changes
                        // nothing.
                        if (layout == 0)
                        {
                            m_LayoutComboBox.SelectedIndex = index;
                        }
                    }
                }
                finally
                {
                    m_LayoutComboBox.EndUpdate();
                }

                // Both subscriptions drive m_ConfigureDashboardButton.Enabled; whichever event
                // arrives last sets the value.
                m_Facilities.IdentifierService.License.LicenseChanged += new EventHandler<DataChangedEventArgs>(IdentifierService_LicenseChanged);
                m_Facilities.PidMonitor.State.StateChanged += new EventHandler<StateEventArgs>(Interaction_StateChanged);
            }
        }

        public void ApplyResourceStrings()
        {
            m_NewDashboardToolStripButton.Text = WelmeBex.Resources.General.Strings.NewText;
            m_ConfigureDashboardButton.Text = WelmeBex.Resources.General.Strings.ConfigureText;
            m_DeleteDashboardToolStripButton.Text = WelmeBex.Resources.General.Strings.DeleteText;
            m_clearDashboardToolStripButton.Text = WelmeBex.Resources.General.Strings.ClearText;
            m_LayoutComboBox.ToolTipText = WelmeBex.Resources.General.Strings.DisplayValueText;
        }

        /// <summary>
        /// Looks only at the tab's first child control. The as cast gives null if that child is
        /// some other type.
        /// </summary>
        private PointGridView TabPageToDashboardControl(TabPage tabPage)
        {
            if (tabPage.Controls.Count != 0)
            {
                return tabPage.Controls[0] as PointGridView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The tab takes the dashboard's name as its caption, and the grid fills the tab.
        /// </summary>
        private TabPage AddTabPage(GaugePage dashboard)
        {
            PointGridView control = new PointGridView();
            control.Bind(m_Facilities, dashboard);
            control.Dock = DockStyle.Fill;
            TabPage tabPage = new TabPage(dashboard.Name);
            tabPage.Controls.Add(control);
            m_tabControl.TabPages.Add(tabPage);
        
            return tabPage;
        }

        public void Configure(Skin skin)
        {
            // The skin is applied only to the top tool strip panel; the control's own text color
            // is then forced to black.
            ThemeManager.ApplyToControl(m_ToolStripContainer.TopToolStripPanel, skin, false);
            ForeColor = Color.Black;
        }

        #region Private Methods

        private void HandleException(Exception e)
        {
            m_Facilities.ErrorBanner.DisplayError(e);
        }

        /// <summary>
        /// Example: with three tabs, the second selected and m_EditMode true, the second grid gets
        /// IsBound true and the other two false. Does nothing when no grid is selected.
        /// </summary>
        private void UpdateDashboardEditMode()
        {
            PointGridView dashboardControl = CurrentDashboardControl;
            if (dashboardControl != null)
            {
                dashboardControl.IsBound = m_EditMode;

                foreach (TabPage tabPage in m_tabControl.TabPages)
                {
                    PointGridView control = TabPageToDashboardControl(tabPage);
                    if (control != null && control != dashboardControl)
                    {
                        control.IsBound = false;
                    }
                }
            }
        }

        /// <summary>
        /// Enables Configure only when the event reports no dashboard plugin license. Runs through
        /// UiDispatcher because the event may be raised off the UI thread; errors go to the banner.
        /// </summary>
        void IdentifierService_LicenseChanged(object sender, DataChangedEventArgs e)
        {
            MethodInvoker methodInvoker = delegate
            {
                try
                {
                    m_ConfigureDashboardButton.Enabled = !e.HasDashboardPluginLicense;
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                }
            };

            UiDispatcher.InvokeOnUi(this, methodInvoker);
        }

        /// <summary>
        /// Enabled only when disconnected and the current license lacks the dashboard plugin. For
        /// example, IsConnected true disables the button whatever the license says.
        /// </summary>
        void Interaction_StateChanged(object sender, StateEventArgs e)
        {
            MethodInvoker methodInvoker = delegate
            {
                try
                {
                    m_ConfigureDashboardButton.Enabled = !e.IsConnected && !m_Facilities.IdentifierService.License.HasDashboardPluginLicense;
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                }
            };

            UiDispatcher.InvokeOnUi(this, methodInvoker);
        }

        /// <summary>
        /// Edits a default page given a unique name. Only after OK is the page added to GaugePages
        /// and given a tab. Selecting that tab fires m_tabControl_SelectedIndexChanged, which
        /// rebinds the grids and syncs the layout combo. Cancel discards the page.
        /// </summary>
        private void NewDashboardToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_Facilities.ErrorBanner.ClearError();
                GaugePage data = GaugePage.Default;
                GaugePages.EnsureUniqueName(data);

                using (DialogHost dialog = new DialogHost())
                {
                    DataMapEditorControl ui = new DataMapEditorControl();
                    ui.Load(m_Facilities, data);
                    dialog.SetContent(ui);

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        data = ui.CollectConfig();
                        GaugePages.Add(data);

                        TabPage newTab = AddTabPage(data);
                        m_tabControl.SelectedTab = newTab;
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ConfigureDashboardButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_Facilities.ErrorBanner.ClearError();
                if (m_tabControl.TabPages.Count == 0)
                {
                    return;
                }

                TabPage tabPage = m_tabControl.SelectedTab;

                if (tabPage == null)
                {
                    return;
                }

                PointGridView control = TabPageToDashboardControl(tabPage);

                if (control != null)
                {
                    using (DialogHost dialog = new DialogHost())
                    {
                        DataMapEditorControl ui = new DataMapEditorControl();
                        // The dialog edits a clone, so Cancel or No leaves the grid's settings
                        // untouched.
                        ui.Load(m_Facilities, control.Settings.Clone());
                        dialog.SetContent(ui);

                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // Applying the new settings loses the grid's collected data, so the
                            // user must confirm first; No returns before anything is saved.
                            if (control.HasData)
                            {
                                DialogResult result = MessageBox.Show(this, WelmeBex.Resources.General.Strings.DataMapDataWillBeLostPrompt,
                                    WelmeBex.Resources.General.Strings.DoYouWantToContinueQuestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                if (result == DialogResult.No)
                                {
                                    return;
                                }
                            }

                            GaugePage newDashboard = ui.CollectConfig();
                            // Saves the new settings before the name comparison. If the name
                            // changed, the tab is renamed and the old file is deleted, using
                            // control.Settings, which still holds the old page until the next
                            // line.
                            newDashboard.Save();
                            
                            if (newDashboard.Name != control.Settings.Name)
                            {
                                tabPage.Text = newDashboard.Name;
                                control.Settings.DeleteFile();
                            }
                            control.Settings = newDashboard;
                            // Syncing the combo fires LayoutComboBox_SelectedIndexChanged, which
                            // writes the same axis back to the grid.
                            m_LayoutComboBox.SelectedIndex = Array.IndexOf(m_Layouts, control.Axis);                        
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void DeleteDashboardToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_Facilities.ErrorBanner.ClearError();
                PointGridView currentControl = CurrentDashboardControl;
                if (currentControl != null)
                {
                    GaugePage data = currentControl.Settings;

                    if (DialogResult.Yes == MessageBox.Show(this, WelmeBex.Resources.General.Strings.DeleteDashboardControlMessage,
                    WelmeBex.Resources.General.Strings.DeleteDashboardControlCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Deactivates and unsubscribes the grid before it leaves the tab, then
                        // removes the tab and deletes the page's stored file.
                        currentControl.SetActive(false);
                        currentControl.Unsubscribe();

                        TabPage currentTab = m_tabControl.SelectedTab;
                        currentTab.Controls.Remove(currentControl);
                        m_tabControl.Controls.Remove(currentTab);
                        
                        data.DeleteFile();
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ClearDashboardToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_Facilities.ErrorBanner.ClearError();
                PointGridView control = CurrentDashboardControl;
                if (control != null)
                {
                    // Only the selected grid's values are reset; its settings and file stay as
                    // they are.
                    control.ClearValues();
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void LayoutComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_Facilities.ErrorBanner.ClearError();
                PointGridView control = CurrentDashboardControl;
                if (control != null)
                {
                    // Maps the combo position to the enum through m_Layouts.
                    control.Axis = m_Layouts[m_LayoutComboBox.SelectedIndex];
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Keeps binding and the layout combo in step with the visible tab, then raises Changed so
        /// the plot host re-reads the requested PIDs for the new grid.
        /// </summary>
        private void m_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PointGridView control = CurrentDashboardControl;
                
                if (control != null)
                {
                    UpdateDashboardEditMode();
                    m_LayoutComboBox.SelectedIndex = Array.IndexOf(m_Layouts, control.Axis);
                }

                // Because UpdateDashboardEditMode binds the selected grid while active, Configure
                // ends up disabled in edit mode and enabled otherwise. It is also disabled when no
                // grid is selected.
                m_ConfigureDashboardButton.Enabled = (control != null) && (!control.IsBound);

                OnChanged(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        #endregion Private Methods

        /// <summary>
        /// Null while inactive. Otherwise the selected grid's CombinedItems are read on the UI
        /// thread while the caller waits. The result is also null when no grid is selected or the
        /// read throws; in that case the error goes to the banner.
        /// </summary>
        public PidCodepoint[] CurrentEntries
        {
            
            get
            {
                if (m_EditMode)
                {
                    PidCodepoint[] items = null;
                    MethodInvoker methodInvoker = delegate
                    {
                        try
                        {
                            PointGridView control = CurrentDashboardControl;

                            if (control != null)
                            {
                                items = control.CombinedItems;
                            }
                        }
                        catch (Exception ex)
                        {
                            HandleException(ex);
                        }
                    };

                    UiDispatcher.InvokeAndWait(this, methodInvoker);
                    
                    return items;
                }

                return null;
            }
        }

        /// <summary>
        /// Raised on tab switches and on activation changes other than the first activation.
        /// </summary>
        public event EventHandler Changed;

        protected void OnChanged(EventArgs e)
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The PID monitor registered in Active gets exactly CurrentEntries, including null while
        /// inactive.
        /// </summary>
        System.Collections.IEnumerable HostEvents.IPlotHost.GetRequestedPids()
        {
            return CurrentEntries;
        }
    }
}
