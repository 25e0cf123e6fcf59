/*
 * Shows the result of an update check inside the dashboard and, when a newer version exists, lets
 * the user download and run it. UpdateCheckPanel starts the check on load, runs
 * UpdateFetcher.Fetch on a background thread through UiDispatcher, and marshals the result back to
 * the UI thread. There it either sets status text or replaces the details label with an
 * UpdateAvailablePanel. That panel drives one UpdateDownloader: the download button starts an
 * asynchronous file download, and progress and completion events update a progress bar. A
 * successful finish launches an external update manager and closes the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using App.Localization;
using Dispatch;
using Forms2;
using HostEvents;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System.IO;
using System.Net;

namespace Dashboard
{
    /// <summary>
    /// User control with a two-row layout: a bold status line on top and a details cell below. The
    /// details cell ends up holding either an explanatory message or the download panel.
    /// </summary>
    public class UpdateCheckPanel : UserControl, IHasDisplayOptions, IApplyResources
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label statusLabel;
        private Label detailsLabel;

        /// <summary>
        /// Resource strings are applied after InitializeComponent because the labels do not exist
        /// before it, so the designer's placeholder text is replaced at once.
        /// </summary>
        public UpdateCheckPanel()
        {
            InitializeComponent();
            ApplyResourceStrings();
        }

        #region Private methods

        /// <summary>
        /// Only statusLabel gets text here; detailsLabel stays empty until the check result writes
        /// into it.
        /// </summary>
        public void ApplyResourceStrings()
        {
            statusLabel.Text = Strings.CheckingForUpdatesText;
        }

        /// <summary>
        /// Returns immediately; the blocking network work in DoUpdate runs off the UI thread.
        /// </summary>
        private void CheckUpdate()
        {
            UiDispatcher.RunInBackground(new MethodInvoker(DoUpdate));
        }

        /// <summary>
        /// Runs on the background thread. Any exception from Fetch (network, XML parsing, version
        /// parsing) is caught and shown as error text, so no failure escapes the worker.
        /// </summary>
        private void DoUpdate()
        {
            try
            {
                // Blocking call; passing true also asks Fetch to download release notes when a
                // newer version is found.
                UpdateDownloader update = UpdateFetcher.Fetch(true);
                // The labels and the table are changed only inside this delegate, which InvokeOnUi
                // posts back to the UI thread.
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(delegate
                {
                    if (update.IsUpdateAvailable)
                    {
                        statusLabel.Text = Strings.UpdateCheckNewVersionAvailableStatus;
                        UpdateAvailablePanel availablePanel = new UpdateAvailablePanel(update);
                        availablePanel.Dock = DockStyle.Fill;
                        // The new panel takes over the details label's exact cell, read before the
                        // label is removed, so the grid keeps its shape.
                        int row = tableLayoutPanel1.GetRow(detailsLabel);
                        int column = tableLayoutPanel1.GetColumn(detailsLabel);
                        tableLayoutPanel1.Controls.Remove(detailsLabel);
                        tableLayoutPanel1.Controls.Add(availablePanel, column, row);
                        // The return skips the no-update texts below; detailsLabel is no longer in
                        // the table at this point.
                        return;
                    }
                    statusLabel.Text = Strings.UpdateCheckNoneAvailableStatus;
                    detailsLabel.Text = Strings.UpdateCheckNoneAvailableReason;
                }));
            }
            catch (System.Exception)
            {
                // This catch runs on the worker thread, so the error texts are also posted back to
                // the UI thread.
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(ShowCheckError));
            }
        }

        private void ShowCheckError()
        {
            statusLabel.Text = Strings.UpdateCheckErrorStatus;
            detailsLabel.Text = Strings.UpdateCheckErrorReason;
        }

        #endregion Private methods

        #region Protected methods

        /// <summary>
        /// The check runs each time the control is loaded, not when it is constructed.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CheckUpdate();
        }

        #endregion Protected methods

        #region IHasDisplayOptions Members

        /// <summary>
        /// Caption supplied through IHasDisplayOptions.
        /// </summary>
        public string TitleText
        {
            get {return Strings.UpdateCheckerCaption; }
        }

        public System.Drawing.Icon Icon
        {
            get { return Images.IconImage012; }
        }

        #endregion

        /// <summary>
        /// Shown in place of the details label when an update exists. It owns one UpdateDownloader
        /// and reacts to its events, switching between the download button, a cancel button with a
        /// progress bar, and result text.
        /// </summary>
        private class UpdateAvailablePanel : Control
        {
            private UpdateDownloader update;
            TableLayoutPanel tablelay = new TableLayoutPanel();
            Label label = new Label();
            Button dwnloadBtn = new Button();
            Button cancelBtn = new Button();
            ProgressBar progressbar = new ProgressBar();

            /// <summary>
            /// Rows are built only when the update reports availability; otherwise the panel stays
            /// empty. Row 0 holds the version message (26 px), row 1 the download button (36 px),
            /// and row 2 the release notes link when notes exist. The downloader's events are
            /// attached here, so every later download reports back to this panel.
            /// </summary>
            public UpdateAvailablePanel(UpdateDownloader update)
            {
                this.update = update;
                if (update.IsUpdateAvailable == true)
                {
                    tablelay.RowCount = 3;
                    tablelay.ColumnCount = 1;
                    tablelay.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                    tablelay.RowStyles.Add(new RowStyle(SizeType.Absolute, 36));
                    tablelay.RowStyles.Add(new RowStyle());
                    tablelay.Dock = DockStyle.Fill;
                    
                    this.Controls.Add(tablelay);
                    // Notes are non-empty only when Fetch found a newer version and its second
                    // request succeeded.
                    if(!String.IsNullOrEmpty(update.ReleaseNotes))
                    {
                        tablelay.RowCount++;
                        tablelay.RowStyles.Add(new RowStyle());
                        var link = new LinkLabel();
                        link.Text = Strings.ReleaseNotesText;
                        link.Click += link_Click;
                        tablelay.Controls.Add(link, 0, 2);
                    }
                    
                    
                    label.Dock = DockStyle.Fill;
                    label.Text = String.Format(Strings.UpdateCheckNewVersionAvailableReason, update.LatestVersion.ToString());
                    tablelay.Controls.Add(label, 0, 0);

                    dwnloadBtn.Text = Strings.GetUpdateText;
                    dwnloadBtn.Dock = DockStyle.Left;
                    tablelay.Controls.Add(dwnloadBtn, 0, 1);
                    dwnloadBtn.Click += dwnloadBtn_Click;

                    update.DownloadProgressChanged += update_UpdatedProgress;
                    update.DownloadCompleted += update_UpdatedComplete;
                    update.DownloadFailed += update_UpdateFailed;
                
                }
            }

            /// <summary>
            /// Writes the notes to a temp file with an .html extension so WebBrowser renders them
            /// as a page. It then shows them in a modal DialogHost with a 640 by 480 browser.
            /// </summary>
            public static void ShowReleaseNotes(string content, string title)
            {
                // First save the file to disk
                String filename = Path.ChangeExtension(Path.GetTempFileName(), ".html");
                using (StreamWriter sw = new StreamWriter(filename))
                {
                    sw.Write(content);
                }
                // Then create a browser control to show it
                using (WebBrowser webbrowser = new WebBrowser())
                {
                    using (DialogHost htmlform = new DialogHost())
                    {
                        webbrowser.Size = new Size(640, 480);
                        htmlform.SetContent(webbrowser);
                        webbrowser.Navigate(filename);
                        htmlform.Text = title;
                        // Blocks until the user closes the dialog, so the browser and dialog are
                        // disposed only after that.
                        htmlform.ShowDialog();
                    }
                }
            }


            /// <summary>
            /// All download errors end up in the version label, replacing the version message.
            /// </summary>
            private void ShowError(Exception ex)
            {
                label.Text = ex.Message;
            }

            /// <summary>
            /// Replaces the download button with a nested row: an 80 px cancel button and a
            /// progress bar filling the rest. It then starts the download. StartDownload itself
            /// does nothing while the web client is busy or the file name is empty.
            /// </summary>
            private void dwnloadBtn_Click(object sender, EventArgs e)
            {
                try
                {
                    dwnloadBtn.Enabled = false;
                    this.tablelay.Controls.Remove(dwnloadBtn);

                    cancelBtn.Text = Strings.CancelText;
                    cancelBtn.Dock = DockStyle.Fill;
                    // The handler is added on each click, but the download button is removed on
                    // the first click, so this runs once.
                    cancelBtn.Click += cancelBtn_Click;

                    progressbar.Dock = DockStyle.Fill;
                    progressbar.Value = 0;
                    // WebClient percentages run from 0 to 100, matching this range.
                    progressbar.Maximum = 100;

                    var nested = new TableLayoutPanel();
                    nested.ColumnCount = 2;
                    nested.RowCount = 1;
                    nested.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
                    nested.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                    nested.Dock = DockStyle.Fill;

                    nested.Controls.Add(cancelBtn, 0, 0);
                    nested.Controls.Add(progressbar, 1, 0);

                    this.tablelay.Controls.Add(nested, 0, 1);
                    update.StartDownload();
                }
                catch (System.Exception ex)
                {
                    ShowError(ex);
                }
            }

            /// <summary>
            /// Any failure while setting the value is swallowed, so one bad progress report does
            /// not interrupt the download.
            /// </summary>
            void update_UpdatedProgress(object sender, ProgressChangedEventArgs e)
            {
                try
                {
                    this.progressbar.Value = e.ProgressPercentage;
                }
                catch
                {
                }
            }

            /// <summary>
            /// There are three outcomes. An error or a cancel hides the cancel button and progress
            /// bar and shows a message. Success disables cancel and starts the installer; a failed
            /// launch throws and is shown through ShowError.
            /// </summary>
            void update_UpdatedComplete(object sender, AsyncCompletedEventArgs e)
            {
                try
                {
                    if (e.Error != null)
                    {
                        label.Text = e.Error.Message;
                        this.cancelBtn.Visible = false;
                        this.progressbar.Visible = false;
                    }
                    else if (e.Cancelled)
                    {
                        label.Text = Strings.CancelledText;
                        this.cancelBtn.Visible = false;
                        this.progressbar.Visible = false;
                    }
                    else
                    {
                        this.cancelBtn.Enabled = false;
                        update.LaunchInstaller();
                    }
                }
                catch (System.Exception ex)
                {
                    ShowError(ex);
                }
            }

            /// <summary>
            /// Raised by the downloader when forwarding a progress or completion event throws.
            /// </summary>
            void update_UpdateFailed(object sender, UpdateFailedEventArgs e)
            {
                ShowError(e.GetError());
            }

            void link_Click(object sender, EventArgs e)
            {
                try
                {
                    ShowReleaseNotes(update.ReleaseNotes, Strings.ReleaseNotesText);
                }
                catch (System.Exception ex)
                {
                    this.ShowError(ex);
                }
            }

            /// <summary>
            /// CancelDownload always raises DownloadCompleted with Cancelled set, so the cancelled
            /// branch runs even if cancelling throws.
            /// </summary>
            void cancelBtn_Click(object sender, EventArgs e)
            {
                try
                {
                    this.update.CancelDownload();
                }
                catch
                {
                }
            }
        }
        
        #region Windows Form Designer generated code


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.detailsLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.statusLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.detailsLabel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(453, 151);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.BackColor = System.Drawing.Color.White;
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.statusLabel.Location = new System.Drawing.Point(1, 1);
            this.statusLabel.Margin = new System.Windows.Forms.Padding(0);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(451, 43);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "StatusLabel";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // detailsLabel
            // 
            this.detailsLabel.AutoSize = true;
            this.detailsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsLabel.Location = new System.Drawing.Point(21, 57);
            this.detailsLabel.Margin = new System.Windows.Forms.Padding(20, 12, 20, 2);
            this.detailsLabel.Name = "detailsLabel";
            this.detailsLabel.Size = new System.Drawing.Size(411, 91);
            this.detailsLabel.TabIndex = 1;
            // 
            // The update checker.
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UpdateCheckerControl";
            this.Size = new System.Drawing.Size(453, 151);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }

    /// <summary>
    /// Holds one update's data and downloads it with a single WebClient, re-raising its events as
    /// DownloadProgressChanged, DownloadCompleted and DownloadFailed. The target is FileName inside
    /// an application-named folder under the system temp path.
    /// </summary>
    internal class UpdateDownloader
    {
        #region Private fields

        WebClient webclient = new WebClient();
        bool updateAvailable;
        Version updateVersion;
        string downloadUrl;
        string fileName;
        string filePath;
        string status;

        #endregion Private fields

        #region Public properties

        internal bool IsUpdateAvailable
        {
            get { return updateAvailable; }
            private set { updateAvailable = value; }
        }

        internal Version LatestVersion
        {
            get { return updateVersion; }
            private set { updateVersion = value; }
        }

        public string DownloadUrl
        {
            get { return downloadUrl; }
            private set { downloadUrl = value; }
        }

        public string FileName
        {
            get { return fileName; }
            private set { fileName = value; }
        }

        /// <summary>
        /// Set once in the constructor to the temp path combined with MainForm.AppTitle.
        /// </summary>
        string TempUpdatePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// Backed by the field status; holds the text Fetch passed as the last constructor
        /// argument.
        /// </summary>
        internal string ReleaseNotes
        {
            get { return status; }
            private set { status = value; }
        }

        #endregion Public properties

        public UpdateDownloader(bool updateAvailable, Version updateVersion, string downloadUrl, string fileName, string status)
        {
            IsUpdateAvailable = updateAvailable;
            LatestVersion = updateVersion;
            DownloadUrl = downloadUrl;
            FileName = fileName;
            TempUpdatePath = Path.Combine(Path.GetTempPath(), MainForm.AppTitle);
            ReleaseNotes = status;

            webclient.DownloadProgressChanged += webclient_DownloadProgressChanged;
            webclient.DownloadFileCompleted += webclient_DownloadFileCompleted;
        }

        /// <summary>
        /// Starts the update manager from the application folder. Its arguments come from a
        /// resource format string filled with the downloaded file's full path and the app title. A
        /// started process closes the main window; if Start returns false, an exception reaches the
        /// caller.
        /// </summary>
        internal void LaunchInstaller()
        {
            using (Process process = new Process())
            {
                process.StartInfo.FileName = Path.Combine(Application.StartupPath, Properties_Resources.UpdateManagerName);
                process.StartInfo.Arguments = String.Format(Properties_Resources.LaunchUpdateArgs,
                    GetUpdateFilePath(), MainForm.AppTitle);

                bool result = process.Start();
                if (result == true)
                {
                    MainForm.CloseMainWindow();
                }
                else
                {
                    throw new Exception(Properties_Resources.UpdateLaunchString);
                }
            }
        }

        /// <summary>
        /// Does nothing when there is no file name or a download is already running; otherwise it
        /// creates the temp folder before the download writes into it.
        /// </summary>
        internal void StartDownload()
        {
            if (!String.IsNullOrEmpty(FileName) && !webclient.IsBusy)
            {
                DirectoryHelper.EnsureDirectoryExists(TempUpdatePath);
                DoUpdate();
            }
        }

        /// <summary>
        /// Raises the completion event directly with Cancelled true and no error, so listeners
        /// switch to the cancelled state without waiting on the WebClient.
        /// </summary>
        internal void CancelDownload()
        {
            try
            {
                webclient.CancelAsync();
            }
            finally
            {
                // Ensure that the cancelled event is always signaled, even if CancelAsync throws
                OnDownloadCompleted(new AsyncCompletedEventArgs(null, true, null));
            }
        }

        private void DoUpdate()
        {
            Uri webFile = new Uri(DownloadUrl);
            // Asynchronous; progress and completion arrive later through the WebClient handlers
            // below.
            webclient.DownloadFileAsync(webFile, GetUpdateFilePath());
        }

        /// <summary>
        /// Resolves FileName against the temp folder and rejects any result outside it. Folder
        /// C:\Temp\App with setup.exe gives C:\Temp\App\setup.exe, which matches the prefix and is
        /// returned. ..\setup.exe resolves to C:\Temp\setup.exe and throws. The trailing separator
        /// stops a sibling such as C:\Temp\AppX from passing, and case is ignored.
        /// </summary>
        private string GetUpdateFilePath()
        {
            string basePath = Path.GetFullPath(TempUpdatePath);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, FileName));
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("The update file name is not valid.");
            }
            return fullPath;
        }

        #region Event handlers

        void webclient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Listener failures are reported as DownloadFailed instead of escaping into the
                // WebClient callback.
                OnProgressChanged(new ProgressChangedEventArgs(e.ProgressPercentage, null));
            }
            catch (Exception ex)
            {
                OnDownloadFailed(new UpdateFailedEventArgs(ex));
            }
        }

        void webclient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                OnDownloadCompleted(e);
            }
            catch (Exception ex)
            {
                OnDownloadFailed(new UpdateFailedEventArgs(ex));
            }
        }

        #endregion Event handlers

        #region Public events

        internal event EventHandler<AsyncCompletedEventArgs> DownloadCompleted;

        protected void OnDownloadCompleted(AsyncCompletedEventArgs e)
        {
            // The delegate is copied to a local before the null check, so a handler removed in
            // between cannot cause a null call.
            EventHandler<AsyncCompletedEventArgs> handler = DownloadCompleted;
            if (handler != null) handler(this, e);
        }

        internal event EventHandler<ProgressChangedEventArgs> DownloadProgressChanged;

        protected void OnProgressChanged(ProgressChangedEventArgs e)
        {
            EventHandler<ProgressChangedEventArgs> handler = DownloadProgressChanged;
            if (handler != null) handler(this, e);
        }

        internal event EventHandler<UpdateFailedEventArgs> DownloadFailed;

        protected void OnDownloadFailed(UpdateFailedEventArgs e)
        {
            EventHandler<UpdateFailedEventArgs> handler = DownloadFailed;
            if (handler != null) handler(this, e);
        }

        #endregion Public events
    }
}
