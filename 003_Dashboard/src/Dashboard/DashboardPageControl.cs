/*
 * Hosts one dashboard layout at a time in a panel, with a toolbar below it for stepping to the
 * previous or next dashboard file, opening the editor and picking a dashboard from a dialog. The
 * current dashboard's path lives in the app's toolbar editor filters. The navigation handlers
 * write that path, SetCurrentDashboard loads it through LoadDashboard, and LoadDashboard hands the
 * layout to SetCurrentItem to be shown. When the path names no file or loading throws,
 * DatabasePath supplies a fallback file, writing it from an embedded resource if it is absent. The
 * shown layout is registered with the app's PidMonitor only while PageActive is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App;
using App.Localization;
using Forms2;
using HostEvents;
using WelmeBex.Controls;
using WelmeBex.Interfaces;

namespace Dashboard
{
    internal partial class DashboardPageControl : UserControl, IConfigurable, IDisposable, IPage, IResettable
    {
        private IAppContext _app;
        /// <summary>
        /// Last skin passed to Configure, or null until Configure is first called; SetCurrentItem
        /// applies it again to each newly shown layout.
        /// </summary>
        private Skin backgroundColorChangeNotifier;
        /// <summary>
        /// When true, LoadDashboard caches each loaded layout by its file path, and SetCurrentItem
        /// only unregisters a replaced layout instead of disposing it.
        /// </summary>
        private bool ownsChildControls;
        private Button editDashboardButton;
        private Button selectDashboardButton;
        /// <summary>
        /// Backing value of PageActive; decides whether SetCurrentItem registers the new layout
        /// with the PidMonitor.
        /// </summary>
        private bool isSubscribed;
        private IContainer components;
        private WindowModeToolbar dashboardController;
        private Panel panel;
        private TableLayoutPanel tableLayoutPanel1;
        private DashboardLayout CurrentDashboardControl;
        /// <summary>
        /// Layouts keyed by the path string exactly as passed to LoadDashboard, filled only while
        /// ownsChildControls is true; OnOptionsChanged walks every entry.
        /// </summary>
        private Dictionary<string, DashboardLayout> _childDashboardNamesAndControls;

        /// <summary>
        /// The dictionary is created before the options handler is hooked up, so OnOptionsChanged
        /// can iterate it whenever it fires. The first dashboard is loaded last, after the toolbar
        /// and its buttons exist.
        /// </summary>
        public DashboardPageControl(IAppContext app)
        {

            _childDashboardNamesAndControls = new Dictionary<string, DashboardLayout>();

            InitializeComponent();

            _app = app;
            _app.Preferences.WhenOptionsChanged(new EventHandler(OnOptionsChanged));

            dashboardController.SetContext(app);
            // The toolbar's right arrow moves forward through the dashboard files and the left
            // arrow moves back.
            dashboardController.RightClicked += HandleNextDashboardButton;
            dashboardController.LeftClicked += HandlePreviousDashboardButton;
            dashboardController.StartHideTimer();

            editDashboardButton = new Button();
            editDashboardButton.Image = Images.BitmapImage029;
            dashboardController.AddButton(editDashboardButton, true);
            editDashboardButton.Click += HandleEditDashboardButton;

            selectDashboardButton = new Button();
            selectDashboardButton.Image = Images.BitmapImage031;
            dashboardController.AddButton(selectDashboardButton, false);
            selectDashboardButton.Click += HandleSelectDashboardButton;

            // EditableControl.DesignTimeChanged is reached through the type name, so it is shared
            // by all instances; HandleDesignTimeChanged turns navigation off while a layout is
            // being designed.
            EditableControl.DesignTimeChanged += HandleDesignTimeChanged;

            // If loading fails even after SetCurrentDashboard's fallback, a message box shows the
            // error and CurrentItem stays null.
            try { SetCurrentDashboard(); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        public DashboardLayout CurrentItem
        {
            get
            {
                return CurrentDashboardControl;
            }
        }

        /// <summary>
        /// Full path of the fallback dashboard inside DashboardEditor.DataDirectory. On a read that
        /// finds the file missing, it creates the file and writes StringResources.BinaryResource
        /// through the writer's BaseStream, so the bytes go out as they are and not as encoded
        /// text. Later reads return the existing file untouched.
        /// </summary>
        internal static string DatabasePath {
            get {
                var fileName = Path.Combine(DashboardEditor.DataDirectory, PayloadLoader.ReadText60244Len24());
                if (!File.Exists(fileName))
                {
                    using (var stream = new StreamWriter(fileName))
                    {
                        var bytes = StringResources.BinaryResource;
                        stream.BaseStream.Write(bytes, 0, bytes.Length);
                    }
                }
                return fileName;
            }
        }

        /// <summary>
        /// Finds the current file's index by comparing full paths with the filters path, steps one
        /// forward or back, and wraps around at both ends. With three files and the current one at
        /// index 2, next gives 3, which wraps to 0. If the current path is not in the list, the
        /// index stays -1: next gives 0, and previous gives -2, which wraps to the last file.
        /// </summary>
        public void MoveToDashboard(bool nextDashboard) {
            int currentIndex = -1;

            var dashboardFiles = DashboardEditor.LoadDashboards();
            for (int i = 0; i < dashboardFiles.Length; i++)
            {
                if (Equals(dashboardFiles[i].FullName, _app.Toolbar.Editor.Filters.FilePath))
                {
                    currentIndex = i;
                    break;
                }
            }
            if (nextDashboard)
            {
                currentIndex++;
            }
            else
            {
                currentIndex--;
            }

            if (currentIndex < 0)
            {
                currentIndex = dashboardFiles.Length - 1;
            }
            else if (currentIndex > dashboardFiles.Length - 1)
            {
                currentIndex = 0;
            }

            // With an empty list the index ends at 0 or -1 after wrapping, and this indexing
            // throws; the toolbar handlers catch that and show it in the error banner.
            _app.Toolbar.Editor.Filters.FilePath = dashboardFiles[currentIndex].FullName;

            // If the chosen file does not exist, the fallback dashboard is loaded instead.
            if (_app.Toolbar.Editor.Filters.FileExists)
            {
                SetCurrentDashboard();
            }
            else
            {
                SetDefaultDashboard();
            }
        }

        private void SetDefaultDashboard() {
            _app.Toolbar.Editor.Filters.FilePath = DatabasePath;
            SetCurrentDashboard();
        }

        /// <summary>
        /// Switches the filters path to DatabasePath before loading if the named file is missing.
        /// If loading throws, it resets the path to DatabasePath and tries once more, and an
        /// exception from that second attempt goes to the caller.
        /// </summary>
        private void SetCurrentDashboard() {
            if (!_app.Toolbar.Editor.Filters.FileExists)
            {
                _app.Toolbar.Editor.Filters.FilePath = DatabasePath;
            }
            try
            {
                LoadDashboard(_app.Toolbar.Editor.Filters.FilePath);
            }
            catch
            {
                _app.Toolbar.Editor.Filters.FilePath = DatabasePath;
                LoadDashboard(_app.Toolbar.Editor.Filters.FilePath);
            }
        }

        /// <summary>
        /// Sets the page's back color from the skin's MiddleColor and passes the skin on to the
        /// shown layout, if there is one; the skin must be a ColorTableBase for the casts to
        /// succeed.
        /// </summary>
        public void Configure(Skin color) {
            this.backgroundColorChangeNotifier = color;
            SetBackColor(((ColorTableBase)color).MiddleColor);
            SetForeColor(((ColorTableBase)color).BeginColor);
            if (CurrentDashboardControl != null) {
                CurrentDashboardControl.SetColorTheme(color);
            }
        }

        private void SetBackColor(Color backColor) {
            BackColor = backColor;
        }

        private void SetForeColor(Color foreColor) {
        }

        /// <summary>
        /// The outgoing layout loses both click handlers and is then either unregistered, when
        /// ownsChildControls is set because it stays in the cache, or disposed. The argument must
        /// not be null, since ApplyTheme is called on it right away.
        /// </summary>
        public void SetCurrentItem(DashboardLayout dashboardControl) {
            if (CurrentDashboardControl != null && CurrentDashboardControl != dashboardControl)
            {
                CurrentDashboardControl.Canvas.Click -= HandleDashboardClick;
                CurrentDashboardControl.ControlClicked -= HandleDashboardClick;
                if (ownsChildControls)
                {
                    _app.PidMonitor.Unregister(CurrentDashboardControl);
                }
                else
                {
                    CurrentDashboardControl.Dispose();
                }
            }

            CurrentDashboardControl = dashboardControl;
            CurrentDashboardControl.ApplyTheme(_app);
            // The panel holds only the current layout's canvas, so it is cleared before the new
            // canvas is added.
            panel.Controls.Clear();
            panel.Controls.Add(CurrentDashboardControl.Canvas);
            CurrentDashboardControl.Canvas.Dock = DockStyle.Fill;
            CurrentDashboardControl.Canvas.Click += HandleDashboardClick;
            CurrentDashboardControl.ControlClicked += HandleDashboardClick;

            // Reapplying the stored skin colors the new layout the same way as the page.
            if (backgroundColorChangeNotifier != null)
            {
                Configure(backgroundColorChangeNotifier);
            }

            // Writing the layout's own path back keeps the filters path matching what is shown.
            // MoveToDashboard and the selector dialog both use that path to find the current
            // entry.
            _app.Toolbar.Editor.Filters.FilePath = dashboardControl.FilePath;

            // A dashboard is registered only while this page is active; see PageActive.
            if (isSubscribed)
            {
                _app.PidMonitor.Register(CurrentDashboardControl);
            }
        }

        private void HandleErrors(Exception ex) {
            _app.ErrorBanner.DisplayError(ex);
        }

        /// <summary>
        /// With ownsChildControls set, reuses a cached layout for the path, or loads one with
        /// DashboardLayout.LoadFromFile and caches it. Otherwise it always loads a new layout from
        /// the file.
        /// </summary>
        public void LoadDashboard(string dashboardFileFullName) {
            DashboardLayout dashboardControl = null;

            if (ownsChildControls && _childDashboardNamesAndControls.ContainsKey(dashboardFileFullName))
            {
                dashboardControl = _childDashboardNamesAndControls[dashboardFileFullName];
            }
            else {
                dashboardControl = DashboardLayout.LoadFromFile(dashboardFileFullName);
                if (ownsChildControls)
                {
                    _childDashboardNamesAndControls.Add(dashboardFileFullName, dashboardControl);
                }
            }

            SetCurrentItem(dashboardControl);
        }

        /// <summary>
        /// Saves the shown layout to the given file; nothing is written when no layout is shown.
        /// </summary>
        public void ApplyDashboard(string fileName) {
            if (CurrentDashboardControl != null)
            {
                CurrentDashboardControl.SaveToFile(fileName);
            }
        }

        public void ShowDesigner() {
            DashboardEditor.OpenEditor(_app, this);
        }

        /// <summary>
        /// Creates a dashboard file holding a newly constructed, unmodified DashboardLayout.
        /// </summary>
        public static void CreateDashboard(string fileName) {
            var layout = new DashboardLayout();
            layout.SaveToFile(fileName);
        }

        private void ClearErrors()
        {
            _app.ErrorBanner.ClearError();
        }

        /// <summary>
        /// Only posts a status message; the shown layout and the filters path are left unchanged.
        /// </summary>
        public void Reset()
        {
            _app.Status.SetMessage(PayloadLoader.ReadText59640Len20());
        }

        /// <summary>
        /// A click on the canvas or on any of its controls brings the toolbar back, except while in
        /// design mode.
        /// </summary>
        private void HandleDashboardClick(object sender, EventArgs e)
        {
            try
            {
                if (!EditableControl.DesignTime)
                {
                    dashboardController.ShowToolbar();
                }
            }
            catch (Exception ex)
            {
                HandleErrors(ex);
            }
        }

        /// <summary>
        /// Clears any previous error and restarts the toolbar's hide timer, then steps back one
        /// dashboard; failures go to the error banner.
        /// </summary>
        private void HandlePreviousDashboardButton(object sender, EventArgs e)
        {
            try
            {
                ClearErrors();

                dashboardController.ResetHideTimer();

                MoveToDashboard(false);
            }
            catch (Exception ex)
            {
                HandleErrors(ex);
            }
        }

        /// <summary>
        /// Same sequence as the previous-button handler, stepping forward instead.
        /// </summary>
        private void HandleNextDashboardButton(object sender, EventArgs e)
        {
            try
            {
                ClearErrors();

                dashboardController.ResetHideTimer();

                MoveToDashboard(true);
            }
            catch (Exception ex)
            {
                HandleErrors(ex);
            }
        }

        private void HandleEditDashboardButton(object sender, EventArgs e)
        {
            try
            {
                ClearErrors();

                ShowDesigner();
            }
            catch (Exception ex)
            {
                HandleErrors(ex);
            }
        }

        /// <summary>
        /// Shows the selector in a modal dialog. On OK with a row selected, it makes that file
        /// current, or loads the fallback dashboard if the file is missing. Cancelling, or closing
        /// with no row selected, changes nothing.
        /// </summary>
        private void HandleSelectDashboardButton(object sender, EventArgs e)
        {
            try
            {
                ClearErrors();

                using (var form = new DialogHost())
                {
                    var selector = new DashboardSelectorControl(_app);
                    form.SetContent(selector);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        var selectedDashboardFile = selector.GetSelectedDashboard();
                        if (selectedDashboardFile != null)
                        {
                            _app.Toolbar.Editor.Filters.FilePath = selectedDashboardFile.FullName;

                            if (_app.Toolbar.Editor.Filters.FileExists)
                            {
                                SetCurrentDashboard();
                            }
                            else
                            {
                                SetDefaultDashboard();
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                HandleErrors(ex);
            }
        }

        /// <summary>
        /// On a preferences change, every value source on the shown layout and on each cached
        /// layout drops its display-options subscription. The reference check keeps the shown
        /// layout from being processed twice when it is also cached.
        /// </summary>
        private void OnOptionsChanged(object sender, EventArgs e)
        {
            try
            {
                UnsubscribeDisplayOptions(CurrentDashboardControl);
                foreach (var pair in _childDashboardNamesAndControls)
                {
                    if (!ReferenceEquals(pair.Value, CurrentDashboardControl))
                    {
                        UnsubscribeDisplayOptions(pair.Value);
                    }
                }
                
            }
            catch (Exception ex)
            {
                HandleErrors(ex);
            }
        }

        /// <summary>
        /// A null layout, or an entry whose widget has no ValueSource, is skipped.
        /// </summary>
        private static void UnsubscribeDisplayOptions(DashboardLayout dashboard)
        {
            if (dashboard != null)
            {
                foreach (var item in dashboard.Entries)
                {
                    var hasDisplayOptions = item.Widget.ValueSource;
                    if (hasDisplayOptions != null)
                    {
                        hasDisplayOptions.UnsubscribeDisplayOptions();
                    }
                }
            }
        }

        /// <summary>
        /// Besides the designer components, the layout currently on show is disposed along with the
        /// page.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
            if (CurrentDashboardControl != null)
            {
                CurrentDashboardControl.Dispose();
            }
        }

        /// <summary>
        /// Registers the shown layout when the page becomes active and unregisters it when the page
        /// goes inactive. Setting the value it already has does nothing, so this setter never
        /// registers the same layout twice in a row.
        /// </summary>
        public bool PageActive {
            get {
                return isSubscribed;
            }
            set {
                if (isSubscribed != value) {
                    isSubscribed = value;
                    if (CurrentDashboardControl != null) {
                        if (isSubscribed) {
                            _app.PidMonitor.Register(CurrentDashboardControl);
                        }
                        else {
                            _app.PidMonitor.Unregister(CurrentDashboardControl);
                        }
                    }
                }
            }
        }

        public void PageReactivated()
        {

        }

        /// <summary>
        /// Builds a one-column, two-row table: the dashboard panel fills row 0 at 100 percent, and
        /// the toolbar sits in row 1, which is sized by the default row style.
        /// </summary>
        private void InitializeComponent()
        {
            dashboardController = new WindowModeToolbar();
            panel = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            dashboardController.BackColor = Color.Transparent;
            dashboardController.BackgroundTint = Color.Transparent;
            dashboardController.Dock = DockStyle.Fill;
            dashboardController.Location = new Point(3, 441);
            dashboardController.Name = PayloadLoader.ReadText59376Len28();
            dashboardController.RightButtonEnabled = true;
            dashboardController.LeftButtonEnabled = true;
            dashboardController.Size = new Size(786, 42);
            dashboardController.TabIndex = 0;
            panel.Dock = DockStyle.Fill;
            panel.Location = new Point(0, 0);
            panel.Margin = new Padding(0);
            panel.Name = PayloadLoader.ReadText58948Len28();
            panel.Size = new Size(792, 438);
            panel.TabIndex = 1;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(dashboardController, 0, 1);
            tableLayoutPanel1.Controls.Add(panel, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = PayloadLoader.ReadLayoutPanelName();
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(792, 478);
            tableLayoutPanel1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(4);
            Name = PayloadLoader.ReadText58398Len30();
            Size = new Size(792, 478);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Entering design mode disables both arrows and the edit and select buttons and hides the
        /// toolbar. Leaving it enables them again, but the toolbar stays hidden until a click on
        /// the dashboard shows it.
        /// </summary>
        private void HandleDesignTimeChanged(object sender, DesignTimeEventArgs e)
        {
            try
            {
                dashboardController.RightButtonEnabled = !e.DesignTime;
                dashboardController.LeftButtonEnabled = !e.DesignTime;

                editDashboardButton.Enabled = !e.DesignTime;
                selectDashboardButton.Enabled = !e.DesignTime;

                if (e.DesignTime)
                {
                    dashboardController.HideToolbar();
                }
            }
            catch (Exception ex)
            {
                HandleErrors(ex);
            }
        }
    }
}
