namespace PidSelection
{
    using WelmeBex.Resources.General;
    using System;
    using System.Windows.Forms;

    public class ChartControl : System.Windows.Forms.UserControl, HostEvents.IPlotHost, Dashboard.IConfigurable, WelmeBex.Resources.IApplyResources
    {
        #region Fields

        private static readonly string FileExtension;
        private string plotFileDirectory;
        private bool initialized;
        private bool plotSessionActive;
        private Charting.ChartAxes mGraphConfig;
        private Dashboard.IAppContext globals;
        private Charting.GraphCollection graphCollection;
        private Charting.GraphCollection thawedGraphCollection;
        private bool usingGraphCollection;
        private Charting.ChartControl graphControl;
        private Core.DataSnapshot snapshotDataSource;

        private System.ComponentModel.IContainer components;

        private ToolStripContainer ToolStripContainer;
        private ToolStrip TopToolbarStrip;
        private ToolStripButton StoreToolStripButton;
        private ToolStripButton LoadToolStripButton;
        private ToolStripSeparator ToolStripSeparatorA;
        private ToolStripButton StoreResultToolStripButton;
        private ToolStripButton ReadResultToolStripButton;
        private ToolStripSeparator ResultToolStripSeparator;
        private ToolStripButton ConfigureToolStripButton;
        private ToolStripSeparator GraphingToolStripSeparator;
        private ToolStripButton SingleToolStripButton;
        private ToolStripButton ContinuousToolStripButton;
        private ToolStripButton StopToolStripButton;
        private ToolStripSeparator ToolStripSeparatorB;
        private ToolStripButton ZoomToolStripButton;
        private ToolStripButton PanToolStripButton;
        private ToolStripButton ClearToolStripButton;

        #endregion Fields

        public ChartControl()
        {
            mGraphConfig = new Charting.ChartAxes();
            InitializeComponent();
            ApplyResourceStrings();
        }

        private string SeriesFilePath
        {
            get
            {
                return System.IO.Path.Combine(globals.ProductName, string.Format(global::App.PayloadLoader.GetSeriesFileFormat(), Forms2.GraphSeriesList.GetDefaultName()));
            }
        }

        private string OptionsFilePath
        {
            get
            {
                return System.IO.Path.Combine(globals.ProductName, string.Format(global::App.PayloadLoader.GetOptionsFileFormat(), Charting.ChartAxes.SettingsRootName));
            }
        }

        private string GraphFolder
        {
            get
            {
                string folder = System.IO.Path.Combine(globals.ThemeName, global::App.PayloadLoader.GetGraphFolderName());
                HostEvents.DirectoryHelper.EnsureDirectoryExists(folder);
                return folder;
            }
        }

        private Charting.GraphCollection DisplayedGraphCollection
        {
            get
            {
                if (usingGraphCollection || thawedGraphCollection == null)
                {
                    return graphCollection;
                }
                else
                {
                    return thawedGraphCollection;
                }
            }
        }

        public void Attach(Dashboard.IAppContext context)
        {
            if (!initialized)
            {
                initialized = true;
                globals = context;
                this.CreateHandle();
                Forms2.GraphSeriesList localGraphConfigQueue = null;
                try
                {
                    string localDefaultConfigQueuePath = SeriesFilePath;
                    if (System.IO.File.Exists(localDefaultConfigQueuePath))
                    {
                        localGraphConfigQueue = GraphItemExtensions.TrimToLimit(Forms2.GraphSeriesList.Load(localDefaultConfigQueuePath));
                    }
                }
                catch
                {
                }
                if (localGraphConfigQueue == null)
                {
                    localGraphConfigQueue = new Forms2.GraphSeriesList();
                    localGraphConfigQueue.Add(new Forms2.GraphSeries(new HostEvents.BoundValueSource(Core.PidCodepoint.GetCatalog().ElapsedTime), System.Drawing.Color.Red));
                }
                graphCollection = new Charting.GraphCollection(localGraphConfigQueue, globals.Obd.GetUnits().GetUnitSystem());
                ((Forms2.IGraphing)graphCollection).CollectionTypeChanged += new System.EventHandler(OnCollectionTypeChanged);
                try
                {
                    if (System.IO.File.Exists(OptionsFilePath))
                    {
                        mGraphConfig = Charting.ChartAxes.Load(OptionsFilePath);
                    }
                }
                catch
                {
                }
                UpdateUI();
                SetGraphOptions();
                global::Api.ApiClient.IsTrial.StateChanged += new System.EventHandler(OnLicenseStateChanged);
            }
            //
            if (!plotSessionActive)
            {
                plotSessionActive = true;
                globals.PidMonitor.AddDataReceived(new System.EventHandler<HostEvents.DataEventArgs>(OnDataReceived));
                globals.PidMonitor.AddTimerTick(new System.EventHandler<HostEvents.TimerEventArgs>(OnTimerTick));
                globals.Obd.GetConnection().AddStateChanged(new System.EventHandler<Core.DataChangedEventArgs>(OnConnectionStateChanged));
                globals.Obd.GetUnits().AddUnitSystemChanged(new System.EventHandler<Core.UnitSystemChangedEventArgs>(OnUnitSystemChanged));
                globals.DataStore.AddDatabaseChanged(new System.EventHandler<Storage.StorageChangedEventArgs>(OnDatabaseChanged));
                globals.PidMonitor.GetPlayback().AddStateChanged(new System.EventHandler<HostEvents.StateEventArgs>(OnPlaybackStateChanged));
                globals.DataStore.AddDefaultsChanged(new System.EventHandler(OnDefaultsChanged));
                globals.PidMonitor.AddParticipant(this);
            }
        }

        public void Detach()
        {
            if (graphCollection != null)
            {
                ((Forms2.IGraphing)graphCollection).StopGraphing();
            }
            //
            if (plotSessionActive)
            {
                plotSessionActive = false;
                globals.PidMonitor.RemoveDataReceived(new System.EventHandler<HostEvents.DataEventArgs>(OnDataReceived));
                globals.PidMonitor.RemoveTimerTick(new System.EventHandler<HostEvents.TimerEventArgs>(OnTimerTick));
                globals.Obd.GetConnection().RemoveStateChanged(new System.EventHandler<Core.DataChangedEventArgs>(OnConnectionStateChanged));
                globals.Obd.GetUnits().RemoveUnitSystemChanged(new System.EventHandler<Core.UnitSystemChangedEventArgs>(OnUnitSystemChanged));
                globals.DataStore.RemoveDatabaseChanged(new System.EventHandler<Storage.StorageChangedEventArgs>(OnDatabaseChanged));
                globals.PidMonitor.GetPlayback().RemoveStateChanged(new System.EventHandler<HostEvents.StateEventArgs>(OnPlaybackStateChanged));
                globals.DataStore.RemoveDefaultsChanged(new System.EventHandler(OnDefaultsChanged));
                globals.PidMonitor.RemoveParticipant(this);
            }
        }

        public void ApplyResourceStrings()
        {
            this.StoreToolStripButton.Text = WelmeBex.Resources.General.Strings.SaveText;
            this.LoadToolStripButton.Text = WelmeBex.Resources.General.Strings.OpenText;
            this.StoreResultToolStripButton.Text = WelmeBex.Resources.General.Strings.StoreText;
            this.ReadResultToolStripButton.Text = WelmeBex.Resources.General.Strings.LoadText;
            this.ConfigureToolStripButton.Text = WelmeBex.Resources.General.Strings.ConfigureText;
            this.SingleToolStripButton.Text = WelmeBex.Resources.General.Strings.SingleText;
            this.ContinuousToolStripButton.Text = WelmeBex.Resources.General.Strings.ContinuousText;
            this.StopToolStripButton.Text = WelmeBex.Resources.General.Strings.StopText;
            this.ZoomToolStripButton.Text = WelmeBex.Resources.General.Strings.ZoomText;
            this.PanToolStripButton.Text = WelmeBex.Resources.General.Strings.PanText;
            this.ClearToolStripButton.Text = WelmeBex.Resources.General.Strings.RestoreText;
        }

        public void Configure(Dashboard.Skin skin)
        {
            Dashboard.ThemeManager.ApplyToChildren(this, skin);
        }

        private void SetGraphOptions()
        {
            Charting.ChartAxes.AllowCursors = global::Api.ApiClient.IsTrial.CurrentLicense.IsValid;
            Charting.ChartAxes.AllowCombiningYAxes = global::Api.ApiClient.IsTrial.CurrentLicense.IsValid;
            Charting.ChartAxes.AllowManualYAxisScaling = global::Api.ApiClient.IsTrial.CurrentLicense.IsValid;
        }

        private void DisplayError(System.Exception exception)
        {
            if (globals != null)
            {
                globals.ErrorBanner.DisplayError(exception);
            }
        }

        private void UpdateUI()
        {
            Forms2.GraphCollectionType localCollectionType = ((Forms2.IGraphing)graphCollection).GetCollectionType();
            switch (localCollectionType)
            {
                case Forms2.GraphCollectionType.Stopped:
                    SingleToolStripButton.Enabled = globals.Obd.GetConnection().IsConnected() || globals.PidMonitor.GetPlayback().IsActive();
                    ContinuousToolStripButton.Enabled = SingleToolStripButton.Enabled;
                    StopToolStripButton.Enabled = false;
                    ConfigureToolStripButton.Enabled = true;
                    StoreToolStripButton.Enabled = ((Forms2.IGraphing)graphCollection).HasGraphs();
                    LoadToolStripButton.Enabled = true;
                    ZoomToolStripButton.Enabled = StoreToolStripButton.Enabled;
                    ClearToolStripButton.Enabled = StoreToolStripButton.Enabled;
                    PanToolStripButton.Enabled = StoreToolStripButton.Enabled;
                    break;
                case Forms2.GraphCollectionType.Single:
                case Forms2.GraphCollectionType.Continuous:
                    SingleToolStripButton.Enabled = false;
                    ContinuousToolStripButton.Enabled = false;
                    StopToolStripButton.Enabled = true;
                    ConfigureToolStripButton.Enabled = false;
                    StoreToolStripButton.Enabled = false;
                    LoadToolStripButton.Enabled = false;
                    ZoomToolStripButton.Enabled = false;
                    PanToolStripButton.Enabled = false;
                    ClearToolStripButton.Enabled = false;
                    usingGraphCollection = true;
                    thawedGraphCollection = null;
                    break;
            }
            this.UpdateStoreResultButtons();
            this.TopToolbarStrip.Refresh();
        }

        private void DisplayGraphs(Charting.GraphCollection qGraphCollection)
        {
            int localGraphCount = ((Forms2.IGraphing)qGraphCollection).GraphCount();
            ToolStripContainer.ContentPanel.Controls.Clear();
            graphControl = new Charting.ChartControl(localGraphCount);
            graphControl.SetErrorDisplay(globals.ErrorBanner);
            graphControl.Margin = new Padding(0);

            graphControl.BackColor = ToolStripContainer.ContentPanel.BackColor;
            ToolStripContainer.ContentPanel.Controls.Add(graphControl);
            graphControl.Dock = DockStyle.Fill;
            graphControl.GetPlotters().CopyFrom(mGraphConfig);
            graphControl.SetTimeWindow(((Forms2.IGraphing)qGraphCollection).GetSeries().GetTimeSpan());

            ZoomToolStripButton.Checked = false;
            PanToolStripButton.Checked = false;
            graphControl.ClearPlotters();

            try
            {
                foreach (Charting.ChartCurve localGraph in ((Forms2.IGraphing)qGraphCollection).GetGraphs())
                {
                    Forms2.GraphSeries localPlot = ((Forms2.IGraphing)qGraphCollection).GetPlot(localGraph);
                    if (localPlot.IsLegal() && ((Labels.BoundCurve)localGraph).GetYAxis() != null)
                    {
                        graphControl.Plot(localGraph, localPlot.GetValues());
                    }
                }
            }
            finally
            {
                graphControl.EndAddPlotters();
                ((Forms2.IGraphing)qGraphCollection).RequiresReplot = false;
            }
        }

        private void ApplyPanning()
        {
            graphControl.EnablePanning(PanToolStripButton.Checked);
        }

        private void ApplyZooming()
        {
            graphControl.EnableZoom(ZoomToolStripButton.Checked);
        }

        private void ShowGraphCollection(Charting.GraphCollection qGraphCollection)
        {
            DisplayGraphs(qGraphCollection);
            StoreToolStripButton.Enabled = ((Forms2.IGraphing)qGraphCollection).HasGraphs();
            ZoomToolStripButton.Enabled = StoreToolStripButton.Enabled;
            ClearToolStripButton.Enabled = StoreToolStripButton.Enabled;
            PanToolStripButton.Enabled = StoreToolStripButton.Enabled;
            usingGraphCollection = qGraphCollection == graphCollection;
            UpdateStoreResultButtons();
        }

        private bool StoreGraphCollection(Charting.GraphCollection qGraphCollection, string description)
        {
            bool localResult = false;
            Storage.Database localMadb = globals.DataStore.GetDatabase();
            if (localMadb != null)
            {
                using (System.IO.MemoryStream localMemoryStream = new System.IO.MemoryStream())
                {
                    qGraphCollection.WriteTo(localMemoryStream);
                    Storage.ResultStore.StoreResult(localMadb, Storage.ResultKind.Graph, description, localMemoryStream);
                    localResult = true;
                }
            }
            return localResult;
        }

        private void UpdateStoreResultButtons()
        {
            bool qMadbAvail = globals.DataStore.GetDatabase() != null;
            bool qGraphingEnabled = (graphCollection == null || ((Forms2.IGraphing)graphCollection).GetCollectionType() == Forms2.GraphCollectionType.Stopped);
            StoreResultToolStripButton.Enabled = (qMadbAvail && usingGraphCollection && graphCollection != null && ((Forms2.IGraphing)graphCollection).HasGraphs()) && qGraphingEnabled;
            ReadResultToolStripButton.Enabled = qMadbAvail & qGraphingEnabled;
        }

        private Core.DataSnapshot GetDataSnapshot()
        {
            Core.DataSnapshot localDataSource = null;
            if (globals.Obd.GetConnection().IsConnected())
            {
                localDataSource = globals.Obd.GetSnapshot();
            }
            else if (globals.PidMonitor.GetPlayback().IsActive())
            {
                localDataSource = snapshotDataSource;
            }
            return localDataSource;
        }

        private void PrepareGraphing()
        {
            if (((Forms2.IGraphing)graphCollection).NeedsReset())
            {
                ((Forms2.IGraphing)graphCollection).Reset();
            }
            if (DisplayedGraphCollection != graphCollection || graphControl.PlotterCount() != ((Forms2.IGraphing)graphCollection).GraphCount() || ((Forms2.IGraphing)graphCollection).RequiresReplot)
            {
                DisplayGraphs(graphCollection);
            }
            graphControl.SetTimeWindow(((Forms2.IGraphing)graphCollection).GetSeries().GetTimeSpan());
            graphControl.EnableZoom(false);
            graphControl.EnablePanning(false);
            ZoomToolStripButton.Checked = false;
            PanToolStripButton.Checked = false;
        }

        private void ReloadSeries()
        {
            string localPath = this.SeriesFilePath;
            if (System.IO.File.Exists(localPath))
            {
                Forms2.GraphSeriesList localQueue = GraphItemExtensions.TrimToLimit(Forms2.GraphSeriesList.Load(localPath));

                if (localQueue != null)
                {
                    ((Forms2.IGraphing)this.graphCollection).SetSeries(localQueue);
                    if (DisplayedGraphCollection == graphCollection && !((Forms2.IGraphing)graphCollection).HasGraphs())
                    {
                        Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(ShowLiveGraphs));
                    }
                }
            }
        }

        private void OnConnectionStateChanged(object sender, Core.DataChangedEventArgs e)
        {
            Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                try
                {
                    ContinuousToolStripButton.Enabled = e.IsConnected;
                    SingleToolStripButton.Enabled = e.IsConnected;
                    //
                    if (!e.IsConnected)
                    {
                        ((Forms2.IGraphing)graphCollection).StopGraphing();
                    }
                }
                catch (Exception E)
                {
                    DisplayError(E);
                }
            }));
        }

        private void OnUnitSystemChanged(object sender, Core.UnitSystemChangedEventArgs e)
        {
            try
            {
                ((Forms2.IGraphing)graphCollection).UnitSystem = e.GetUnitSystem();
                ((Forms2.IGraphing)graphCollection).RefreshUnits();
                ((Forms2.IGraphing)graphCollection).RequiresReplot = true;
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void OnDataReceived(object sender, HostEvents.DataEventArgs e)
        {
            try
            {
                ((Forms2.IGraphing)graphCollection).AddData(e.GetData());
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void OnTimerTick(object sender, HostEvents.TimerEventArgs e)
        {
            try
            {
                if (((Forms2.IGraphing)graphCollection).IsRunning() && ((Forms2.IGraphing)graphCollection).IsRefreshDue(Core.Clock.Now(), e.GetInterval()))
                {
                    Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(PlotNewValues));
                }
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void OnDatabaseChanged(object sender, System.EventArgs e)
        {
            Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(RefreshStoreResultButtons));
        }

        private void OnDefaultsChanged(object sender, System.EventArgs e)
        {
            try
            {
                ReloadSeries();
            }
            catch (System.Exception E)
            {
                DisplayError(E);
            }
        }

        private void OnPlaybackStateChanged(object sender, HostEvents.StateEventArgs e)
        {
            Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                try
                {
                    if (!e.IsActive() && !globals.Obd.GetConnection().IsConnected())
                    {
                        ((Forms2.IGraphing)graphCollection).StopGraphing();
                    }
                    if (e.IsActive())
                    {
                        snapshotDataSource = e.GetSnapshot();
                    }
                    else
                    {
                        snapshotDataSource = null;
                    }
                    UpdateUI();
                }
                catch (System.Exception E)
                {
                    DisplayError(E);
                }
            }));
        }

        private void StoreToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                Charting.GraphCollection localGraphCollection = DisplayedGraphCollection;
                if (localGraphCollection != null)
                {
                    using (System.Windows.Forms.SaveFileDialog lGraphCollectionSave = new System.Windows.Forms.SaveFileDialog())
                    {
                        if (string.IsNullOrEmpty(plotFileDirectory))
                        {
                            plotFileDirectory = GraphFolder;
                        }
                        lGraphCollectionSave.InitialDirectory = plotFileDirectory;
                        lGraphCollectionSave.DefaultExt = FileExtension;
                        lGraphCollectionSave.Filter = string.Format(global::App.PayloadLoader.GetGraphFileFilter(), FileExtension);
                        lGraphCollectionSave.FileName = global::App.PayloadLoader.GetDefaultGraphFileName();
                        if (lGraphCollectionSave.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            localGraphCollection.Save(lGraphCollectionSave.FileName);
                            plotFileDirectory = System.IO.Path.GetDirectoryName(lGraphCollectionSave.FileName);
                        }
                    }
                }
            }
            catch (System.Exception E)
            {
                DisplayError(E);
            }
        }

        private void LoadToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (System.Windows.Forms.OpenFileDialog lGraphCollectionOpen = new System.Windows.Forms.OpenFileDialog())
                {
                    lGraphCollectionOpen.DefaultExt = FileExtension;
                    lGraphCollectionOpen.Filter = string.Format(global::App.PayloadLoader.GetGraphFileFilter(), FileExtension);
                    if (string.IsNullOrEmpty(plotFileDirectory))
                    {
                        plotFileDirectory = GraphFolder;
                    }
                    lGraphCollectionOpen.InitialDirectory = plotFileDirectory;
                    if (lGraphCollectionOpen.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        thawedGraphCollection = Charting.GraphCollection.Load(lGraphCollectionOpen.FileName);
                        ShowGraphCollection(thawedGraphCollection);
                        plotFileDirectory = System.IO.Path.GetDirectoryName(lGraphCollectionOpen.FileName);
                    }
                }
            }
            catch (System.Exception E)
            {
                DisplayError(E);
            }
        }

        private void SingleToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                PrepareGraphing();
                ((Forms2.IGraphing)graphCollection).StartGraphing(Forms2.GraphCollectionType.Single, globals.Obd.GetUnits().GetUnitSystem(), GetDataSnapshot(), globals.PidMonitor.GetInterval());
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void ContinuousToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                PrepareGraphing();
                ((Forms2.IGraphing)graphCollection).StartGraphing(Forms2.GraphCollectionType.Continuous, globals.Obd.GetUnits().GetUnitSystem(), GetDataSnapshot(), globals.PidMonitor.GetInterval());
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void StopToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                ((Forms2.IGraphing)graphCollection).StopGraphing();
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void ConfigureToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (Forms2.DialogHost lStandardForm = new Forms2.DialogHost())
                {
                    GraphConfigPanel lGraphConfigUserControl = new GraphConfigPanel();
                    lGraphConfigUserControl.LoadConfiguration(globals, ((Forms2.IGraphing)graphCollection).GetSeries().Clone(), mGraphConfig.Clone());
                    lStandardForm.SetContent(lGraphConfigUserControl);
                    if (lStandardForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        ((Forms2.IGraphing)graphCollection).SetSeries(lGraphConfigUserControl.BuildGraphItem());
                        Charting.ChartAxes lGraphSettings = lGraphConfigUserControl.ReadSettings();
                        Charting.GraphCollection localGraphCollection = this.DisplayedGraphCollection;

                        bool localLocationOrFontInfoChanged = false;
                        if (localGraphCollection != null)
                        {
                            if (mGraphConfig.GetLayout() != lGraphSettings.GetLayout() ||
                                mGraphConfig.GetLocation() != lGraphSettings.GetLocation() ||
                                mGraphConfig.GetFontInfo() != lGraphSettings.GetFontInfo())
                            {
                                localLocationOrFontInfoChanged = true;
                            }
                            if (localGraphCollection == graphCollection && !((Forms2.IGraphing)graphCollection).HasGraphs())
                            {
                                localLocationOrFontInfoChanged = true;
                            }
                        }
                        mGraphConfig.CopyFrom(lGraphSettings);
                        if (localLocationOrFontInfoChanged)
                        {
                            ShowGraphCollection(localGraphCollection);
                        }
                        else
                        {
                            graphControl.GetPlotters().CopyFrom(mGraphConfig);
                        }

                        Dispatch.UiDispatcher.RunInBackground(new MethodInvoker(SaveConfiguration));
                    }
                }
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void ZoomToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                ApplyZooming();
                if (ZoomToolStripButton.Checked)
                {
                    PanToolStripButton.Checked = false;
                    this.ApplyPanning();
                }
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void PanToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.ApplyPanning();
                if (PanToolStripButton.Checked)
                {
                    ZoomToolStripButton.Checked = false;
                    ApplyZooming();
                }
            }
            catch (Exception E)
            {
                this.DisplayError(E);
            }
        }

        private void ClearToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                graphControl.ResetView();
                ZoomToolStripButton.Checked = false;
                PanToolStripButton.Checked = false;
                ApplyZooming();
                ApplyPanning();
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void StoreResultToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                globals.ErrorBanner.ClearError();
                Charting.GraphCollection localGraphCollection = graphCollection;
                if (localGraphCollection != null)
                {
                    using (Forms2.DialogHost lStandardForm = new Forms2.DialogHost())
                    {
                        ResultControls.ResultPropertiesControl lGraphResultPropertiesUserControl = new ResultControls.ResultPropertiesControl();
                        lGraphResultPropertiesUserControl.SetDefaultDescription(global::App.PayloadLoader.GetDefaultResultDescription());
                        lStandardForm.SetContent(lGraphResultPropertiesUserControl);
                        if (lStandardForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            string localDescriptionText = lGraphResultPropertiesUserControl.GetDescription();
                            if (StoreGraphCollection(localGraphCollection, string.Format(global::App.PayloadLoader.ReadText40362Len14(), localDescriptionText, FileExtension)))
                            {
                                System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.StoreDataSuccessText, WelmeBex.Resources.General.Strings.StoreDataCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.StoreDataFailedText, WelmeBex.Resources.General.Strings.StoreDataCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (System.Exception localException)
            {
                this.DisplayError(localException);
            }
        }

        private void ReadResultToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                globals.ErrorBanner.ClearError();
                Storage.Database localMadb = globals.DataStore.GetDatabase();
                if (localMadb != null)
                {
                    System.Collections.Generic.List<Storage.StoredResult> localResults = Storage.ResultStore.GetStoredResults(localMadb, Storage.ResultKind.Graph);
                    using (Forms2.DialogHost lStandardForm = new Forms2.DialogHost())
                    {
                        StoredResultsUi.StoredResultsControl lStoredResultsUserControl = new StoredResultsUi.StoredResultsControl();
                        lStoredResultsUserControl.Initialize(globals.ErrorBanner, localMadb, localResults, global::App.Localization.Images.BitmapImage073);
                        lStandardForm.SetContent(lStoredResultsUserControl);
                        if (lStandardForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            Storage.StoredResult localStoredResult = lStoredResultsUserControl.GetSelectedResult();
                            if (localStoredResult != null)
                            {
                                thawedGraphCollection = Charting.GraphCollection.Load(Storage.ResultStore.ReadResultData(localStoredResult));
                                ShowGraphCollection(thawedGraphCollection);
                            }
                        }
                    }
                }
            }
            catch (System.Exception localException)
            {
                this.DisplayError(localException);
            }
        }

        private void OnCollectionTypeChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.RaiseSettingsChanged(System.EventArgs.Empty);
                Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(RefreshAfterCollectionTypeChanged));
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                DisplayGraphs(graphCollection);
            }
            catch (System.Exception E)
            {
                DisplayError(E);
            }
        }

        public Core.PidCodepoint[] SeriesItems
        {
            get
            {
                if (((Forms2.IGraphing)graphCollection).GetCollectionType() == Forms2.GraphCollectionType.Stopped) return null;
                return ((Forms2.IGraphing)graphCollection).GetSeries().GetPidItems();
            }
        }

        public event System.EventHandler ViewChanged;

        protected void RaiseSettingsChanged(System.EventArgs e)
        {
            System.EventHandler observersCopy = ViewChanged;

            if (observersCopy != null)
            {
                observersCopy(this, e);

            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.TopToolbarStrip = new System.Windows.Forms.ToolStrip();
            this.StoreToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.LoadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorA = new System.Windows.Forms.ToolStripSeparator();
            this.StoreResultToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ReadResultToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ResultToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ConfigureToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.GraphingToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SingleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ContinuousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.StopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorB = new System.Windows.Forms.ToolStripSeparator();
            this.ZoomToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PanToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ClearToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.ToolStripContainer.SuspendLayout();
            this.TopToolbarStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStripContainer
            // 
            this.ToolStripContainer.ContentPanel.Size = new System.Drawing.Size(909, 397);
            this.ToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ToolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.ToolStripContainer.Name = "ckp";
            this.ToolStripContainer.Size = new System.Drawing.Size(909, 436);
            this.ToolStripContainer.TabIndex = 0;
            this.ToolStripContainer.TopToolStripPanel.Controls.Add(this.TopToolbarStrip);
            // 
            // TopToolbarStrip
            // 
            this.TopToolbarStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.TopToolbarStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.TopToolbarStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StoreToolStripButton,
            this.LoadToolStripButton,
            this.ToolStripSeparatorA,
            this.StoreResultToolStripButton,
            this.ReadResultToolStripButton,
            this.ResultToolStripSeparator,
            this.ConfigureToolStripButton,
            this.GraphingToolStripSeparator,
            this.SingleToolStripButton,
            this.ContinuousToolStripButton,
            this.StopToolStripButton,
            this.ToolStripSeparatorB,
            this.ZoomToolStripButton,
            this.PanToolStripButton,
            this.ClearToolStripButton});
            this.TopToolbarStrip.Location = new System.Drawing.Point(0, 0);
            this.TopToolbarStrip.Name = "ckq";
            this.TopToolbarStrip.Size = new System.Drawing.Size(909, 39);
            this.TopToolbarStrip.Stretch = true;
            this.TopToolbarStrip.TabIndex = 0;
            // 
            // StoreToolStripButton
            // 
            this.StoreToolStripButton.Image = global::App.Localization.Images.BitmapImage147;
            this.StoreToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StoreToolStripButton.Name = "cZb";
            this.StoreToolStripButton.Size = new System.Drawing.Size(67, 36);
            this.StoreToolStripButton.Text = "Save";
            this.StoreToolStripButton.Click += new System.EventHandler(this.StoreToolStripButton_Click);
            // 
            // LoadToolStripButton
            // 
            this.LoadToolStripButton.Image = global::App.Localization.Images.BitmapImage108;
            this.LoadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LoadToolStripButton.Name = "cZc";
            this.LoadToolStripButton.Size = new System.Drawing.Size(72, 36);
            this.LoadToolStripButton.Text = "Open";
            this.LoadToolStripButton.Click += new System.EventHandler(this.LoadToolStripButton_Click);
            // 
            // ToolStripSeparatorA
            // 
            this.ToolStripSeparatorA.Name = "cZd";
            this.ToolStripSeparatorA.Size = new System.Drawing.Size(6, 39);
            // 
            // StoreResultToolStripButton
            // 
            this.StoreResultToolStripButton.Image = global::App.Localization.Images.BitmapImage160;
            this.StoreResultToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StoreResultToolStripButton.Name = "cZBCBZ";
            this.StoreResultToolStripButton.Size = new System.Drawing.Size(70, 36);
            this.StoreResultToolStripButton.Text = "Store";
            this.StoreResultToolStripButton.Click += new System.EventHandler(this.StoreResultToolStripButton_Click);
            // 
            // ReadResultToolStripButton
            // 
            this.ReadResultToolStripButton.Image = global::App.Localization.Images.BitmapImage087;
            this.ReadResultToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadResultToolStripButton.Name = "cZBC";
            this.ReadResultToolStripButton.Size = new System.Drawing.Size(69, 36);
            this.ReadResultToolStripButton.Text = "Load";
            this.ReadResultToolStripButton.Click += new System.EventHandler(this.ReadResultToolStripButton_Click);
            // 
            // ResultToolStripSeparator
            // 
            this.ResultToolStripSeparator.Name = "cZe";
            this.ResultToolStripSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // ConfigureToolStripButton
            // 
            this.ConfigureToolStripButton.Image = global::App.Localization.Images.BitmapImage072;
            this.ConfigureToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ConfigureToolStripButton.Name = "cZei";
            this.ConfigureToolStripButton.Size = new System.Drawing.Size(96, 36);
            this.ConfigureToolStripButton.Text = "Configure";
            this.ConfigureToolStripButton.Click += new System.EventHandler(this.ConfigureToolStripButton_Click);
            // 
            // GraphingToolStripSeparator
            // 
            this.GraphingToolStripSeparator.Name = "cZjti";
            this.GraphingToolStripSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // SingleToolStripButton
            // 
            this.SingleToolStripButton.Image = global::App.Localization.Images.BitmapImage017;
            this.SingleToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SingleToolStripButton.Name = "cZf";
            this.SingleToolStripButton.Size = new System.Drawing.Size(75, 36);
            this.SingleToolStripButton.Text = "Single";
            this.SingleToolStripButton.Click += new System.EventHandler(this.SingleToolStripButton_Click);
            // 
            // ContinuousToolStripButton
            // 
            this.ContinuousToolStripButton.Image = global::App.Localization.Images.BitmapImage016;
            this.ContinuousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ContinuousToolStripButton.Name = "cZg";
            this.ContinuousToolStripButton.Size = new System.Drawing.Size(105, 36);
            this.ContinuousToolStripButton.Text = "Continuous";
            this.ContinuousToolStripButton.Click += new System.EventHandler(this.ContinuousToolStripButton_Click);
            // 
            // StopToolStripButton
            // 
            this.StopToolStripButton.Image = global::App.Localization.Images.BitmapImage159;
            this.StopToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StopToolStripButton.Name = "cZh";
            this.StopToolStripButton.Size = new System.Drawing.Size(67, 36);
            this.StopToolStripButton.Text = "Stop";
            this.StopToolStripButton.Click += new System.EventHandler(this.StopToolStripButton_Click);
            // 
            // ToolStripSeparatorB
            // 
            this.ToolStripSeparatorB.Name = "cZj";
            this.ToolStripSeparatorB.Size = new System.Drawing.Size(6, 39);
            // 
            // ZoomToolStripButton
            // 
            this.ZoomToolStripButton.CheckOnClick = true;
            this.ZoomToolStripButton.Image = global::App.Localization.Images.BitmapImage176;
            this.ZoomToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomToolStripButton.Name = "zoomBtn";
            this.ZoomToolStripButton.Size = new System.Drawing.Size(75, 36);
            this.ZoomToolStripButton.Text = "Zoom";
            this.ZoomToolStripButton.Click += new System.EventHandler(this.ZoomToolStripButton_Click);
            // 
            // PanToolStripButton
            // 
            this.PanToolStripButton.CheckOnClick = true;
            this.PanToolStripButton.Image = global::App.Localization.Images.BitmapImage111;
            this.PanToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PanToolStripButton.Name = "panBtn";
            this.PanToolStripButton.Size = new System.Drawing.Size(63, 36);
            this.PanToolStripButton.Text = "Pan";
            this.PanToolStripButton.Click += new System.EventHandler(this.PanToolStripButton_Click);
            // 
            // ClearToolStripButton
            // 
            this.ClearToolStripButton.Image = global::App.Localization.Images.BitmapImage142;
            this.ClearToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClearToolStripButton.Name = "cZk";
            this.ClearToolStripButton.Size = new System.Drawing.Size(82, 36);
            this.ClearToolStripButton.Text = "Restore";
            this.ClearToolStripButton.Click += new System.EventHandler(this.ClearToolStripButton_Click);
            // 
            // ChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ToolStripContainer);
            this.Name = "cZl";
            this.Size = new System.Drawing.Size(909, 436);
            this.ToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.ToolStripContainer.TopToolStripPanel.PerformLayout();
            this.ToolStripContainer.ResumeLayout(false);
            this.ToolStripContainer.PerformLayout();
            this.TopToolbarStrip.ResumeLayout(false);
            this.TopToolbarStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        static ChartControl()
        {
            FileExtension = global::App.PayloadLoader.GetGraphFileExtension();
        }

        private void OnLicenseStateChanged(object sender, System.EventArgs e)
        {
            Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                SetGraphOptions();
            }));
        }

        private void ShowLiveGraphs()
        {
            try
            {
                ShowGraphCollection(graphCollection);
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void PlotNewValues()
        {
            try
            {
                foreach (System.Collections.Generic.KeyValuePair<Forms2.GraphSeries, Labels.BoundCurve> localPair in ((Forms2.IGraphing)graphCollection).GetPlotPairs())
                {
                    Forms2.GraphSeries localPlot = localPair.Key;
                    Charting.ChartCurve localGraph = localPair.Value as Charting.ChartCurve;
                    if (localPlot.IsLegal() && localGraph != null)
                    {
                        graphControl.Plot(localGraph, localPlot.GetValues());
                    }
                }
            }
            catch (System.Exception E)
            {
                DisplayError(E);
            }
        }

        private void RefreshStoreResultButtons()
        {
            try
            {
                UpdateStoreResultButtons();
            }
            catch (System.Exception E)
            {
                DisplayError(E);
            }
        }

        private void SaveConfiguration()
        {
            try
            {
                ((Forms2.IGraphing)graphCollection).GetSeries().Save(SeriesFilePath);
                mGraphConfig.Save(OptionsFilePath);
            }
            catch (Exception E)
            {
                DisplayError(E);
            }
        }

        private void RefreshAfterCollectionTypeChanged()
        {
            try
            {
                UpdateUI();
                if (((Forms2.IGraphing)graphCollection).GetCollectionType() == Forms2.GraphCollectionType.Stopped)
                {
                    graphControl.Redraw();
                }
            }
            catch (System.Exception E)
            {
                DisplayError(E);
            }
        }

        System.Collections.IEnumerable HostEvents.IPlotHost.GetRequestedPids()
        {
            return SeriesItems;
        }
    }
}
