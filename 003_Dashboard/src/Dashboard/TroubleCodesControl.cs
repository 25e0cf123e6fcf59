/*
 * Reads, shows, saves, loads, exports and clears vehicle trouble codes inside a user control.
 * SetVehicleContext must run before anything else, because it supplies the context, device and
 * error banner that every other method uses. A read starts from the ReadRequested setter, a
 * refresh click, a reconnect or a finished clear. It then goes ReadCodes, optionally
 * ConfirmAndReadCodes, then StartReading, which builds the request through dialogs, then
 * ReadCodesInBackground on a worker, and finally CompleteRead back on the UI thread. All display
 * paths fill the lists from the shared codeResults field, whether it came from a live read or from
 * an opened XML file. The isReading flag and lastConnectionId decide whether a new read may start
 * or is needed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Resources;
using Api;
using App;
using App.Localization;
using Core;
using Dispatch;
using Forms2;
using HostEvents;
using Html;
using Panels;
using ScanTool.Connection;

namespace Dashboard
{
    public partial class TroubleCodesControl : UserControl, IConfigurable, IApplyResources
    {
        /// <summary>
        /// Written as an attribute on the root element by SaveReport; LoadReport does not read it
        /// back.
        /// </summary>
        private static readonly string ReportFormatVersion = PayloadLoader.dfy();
        private static readonly string ReportExtension = PayloadLoader.dwl();
        /// <summary>
        /// Built once from the report extension and shared by the Save and Open dialogs, so both
        /// offer the same file type.
        /// </summary>
        private static readonly string ReportFilter = string.Format(PayloadLoader.dwm(), ReportExtension);

        /// <summary>
        /// Assigned in SetVehicleContext from the context; null until then, so error display needs
        /// that call first.
        /// </summary>
        private IErrorBanner errorBanner;
        private IAppContext context;
        /// <summary>
        /// Guards against overlapping reads; set on the UI thread in StartReading and cleared in
        /// the background finally block, on a failed request, or on disconnect.
        /// </summary>
        private bool isReading;
        /// <summary>
        /// Animates the status label image through ShowImage while Running is true; switched on for
        /// reads and clears, and off when they complete.
        /// </summary>
        private ImageCycler imageCycler;
        /// <summary>
        /// Last value given to ReadRequested; ApplyStateChange also checks it to decide whether a
        /// new connection triggers a read.
        /// </summary>
        private bool readRequested;
        /// <summary>
        /// Same object as context.Obd; supplies the connection, the trouble code reader, the
        /// selected ECU name and the data log player.
        /// </summary>
        private EcuSelectionModel device;
        /// <summary>
        /// Most recent results from a live read or an opened file; null before any read, after a
        /// failed or trial-blocked read, or when a file has no matching root element.
        /// </summary>
        private TroubleCodeResults codeResults;

        // -------------------------------------------------------------------------------------------

        public TroubleCodesControl()
        {
            // Starts at -1 so CodesOutdated reports true against any connection id other than -1,
            // letting the first requested read go ahead.
            this.lastConnectionId = -1;
            InitializeComponent();
            // Replaces the designer's texts with the localized strings.
            ApplyResourceStrings();
            // Removes any designer items before the status groups are created.
            this
                .codesListView
                .Items
                .Clear();

            // One group per code status, keyed by GroupNames; AddCodeItem looks groups up by the
            // same keys, so a status without a group here would make that lookup fail.
            this.codesListView.Groups.Add(new ListViewGroup(GroupNames.Current, ValueFormatter.Format(CodeStatus.Current)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupNames.Historical, ValueFormatter.Format(CodeStatus.Historical)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupNames.Temporary, ValueFormatter.Format(CodeStatus.Temporary)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupNames.Pending, ValueFormatter.Format(CodeStatus.Pending)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupNames.Permanent, ValueFormatter.Format(CodeStatus.Permanent)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupNames.Confirmed, ValueFormatter.Format(CodeStatus.Confirmed)));

            // -----------------------------------------------------------------------------------

            this.codeImages.Images.Add(GroupKeys.Current, Images.BitmapImage102);
            // Historical and Temporary share one bitmap; the keys come from GroupKeys and are
            // matched by GetImageKey.
            this.codeImages.Images.Add(GroupKeys.Historical, Images.BitmapImage172);
            this.codeImages.Images.Add(GroupKeys.Temporary, Images.BitmapImage172);
            this.codeImages.Images.Add(GroupKeys.Pending, Images.BitmapImage113);
            this.codeImages.Images.Add(GroupKeys.Permanent, Images.BitmapImage114);
            this.codeImages.Images.Add(GroupKeys.Confirmed, Images.BitmapImage077);

            // ------------------------------------------------------------------------------------------

            this.ShowStatus(null);
            // The cycler gets ShowImage as its callback, so each image it produces is shown on the
            // status label.
            this
               .imageCycler =
               ImageCycler
                    .Create(
                        new ImageHandler(
                            this
                               .ShowImage));
        }   // TroubleCodesControl()

        // -------------------------------------------------------------------------------------------

        private int lastConnectionId;   // The connection ID of the last read.

        // -------------------------------------------------------------------------------------------

        public void Configure(Skin skin)
        {
            // Applies the skin to every child control of this control.
            ThemeManager.ApplyToChildren(this, skin);
        }   // Configure(Skin)


        // -------------------------------------------------------------------------------------------

        public void SetVehicleContext(IAppContext context)
        {
            // Must run before any read, button click or ReadRequested change, since those
            // dereference context and device.
            this.context = context;
            this.errorBanner = this.context.ErrorBanner;
            this.device = this.context.Obd;
            // Connection state changes may arrive on any thread; the handler only forwards them to
            // the UI thread.
            this
                .device
                .GetConnection()
                .AddStateChangedHandler(
                    new EventHandler<DataChangedEventArgs>(this.Connection_StateChanged));

            // show state of open connection.
            this
                .ShowButtonsForConnection(
                    this
                        .device
                        .GetConnection()
                        .IsOpen());

            // Chooses the custom code definitions file for the current license right away, and
            // again each time the license state changes.
            this
               .UpdateCustomDefinitions();

            ApiClient.IsTrial.StateChanged += new EventHandler(this.ApiClient_StateChanged);
        }   // SetVehicleContext(IAppContext)


        // -------------------------------------------------------------------------------------------

        private void UpdateCustomDefinitions()
        {
            // Standard licenses point the definitions at a file under the theme directory, which
            // is also the report directory; other licenses set the path to null.
            if (ApiClient.IsTrial.CurrentLicense.HasStandardKind)
            {
                CustomCodeDefinitions.SetFilePath(Path.Combine(this.context.ThemeName, PayloadLoader.dxl()));
            }
            else
            {
                CustomCodeDefinitions.SetFilePath(null);
            }
        }   // UpdateCustomDefinitions()


        // -------------------------------------------------------------------------------------------

        /// <summary>
        /// 	Performs application-defined tasks associated with freeing, releasing, or
        /// 	resetting resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container, which owns the code image list created in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // -------------------------------------------------------------------------------------------

        public void ApplyResourceStrings()
        {
            // Part of IApplyResources; sets every visible label, column header, button text and
            // tooltip from the localized string table.
            this.detailsLabel.Text = WelmeBex.Resources.General.Strings.DetailsText;
            this.codesLabel.Text = WelmeBex.Resources.General.Strings.CodesText;
            this.additionalInfoLabel.Text = WelmeBex.Resources.General.Strings.AdditionalInformationText;

            this.descriptionColumn.Text = WelmeBex.Resources.General.Strings.DescriptionText;
            this.valueColumn.Text = WelmeBex.Resources.General.Strings.ValueText;

            this.saveButton.Text = WelmeBex.Resources.General.Strings.SaveText;
            this.openButton.Text = WelmeBex.Resources.General.Strings.OpenText;
            this.exportButton.Text = WelmeBex.Resources.General.Strings.ExportText;
            this.refreshButton.Text = WelmeBex.Resources.General.Strings.RefreshText;
            this.refreshButton.ToolTipText = WelmeBex.Resources.General.Strings.RefreshCodesText;
            this.clearCodesButton.Text = WelmeBex.Resources.General.Strings.ClearTroubleCodesText;
        }   // ApplyResourceStrings()


        // -------------------------------------------------------------------------------------------

        private void DisplayError(System.Exception ex)
        {
            // All UI-side failures go to the shared error banner; background read failures use
            // ErrorReporter instead.
            this
                .errorBanner
                .DisplayError(ex);
        }   // DisplayError(Exception)


        // -------------------------------------------------------------------------------------------

        private void ReadCodes()
        {
            // Reads start at once only when the connection needs no warning and either the user
            // turned the warning off or the connection cannot affect the vehicle. Example:
            // RequiresWarning false, WarnBeforeReadingCodes true and MayAffectVehicle true sends
            // the request to the confirmation dialog instead.
            if (!this.context.Obd.GetConnection().RequiresWarning())
            {
                if (!this.context.Toolbar.Options.WarnBeforeReadingCodes
                    || !this.context.Obd.GetConnection().MayAffectVehicle())
                {
                    this.StartReading();
                    return;
                }
            }

            // The confirmation dialog is modal and owned by this control, so it is shown through
            // the UI dispatcher.
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(this.ConfirmAndReadCodes));
        }   // ReadCodes()


        // -------------------------------------------------------------------------------------------

        private void StartReading()
        {
            // A call made while a read is already running is ignored.
            if (!this.isReading)
            {
                this.isReading = true;

                TroubleCodeRequest request;
                try
                {
                    // GetReadRequest may show module and code type dialogs; cancelling either
                    // throws OperationCanceledException, which resets the flag so a later attempt
                    // can run.
                    request = this.GetReadRequest();
                }
                catch (OperationCanceledException)
                {
                    this.isReading = false;
                    return;
                }

                // Buttons stay off until CompleteRead restores refresh and clear from the
                // connection state and DisplayCodes decides on save and export.
                this.refreshButton.Enabled = false;
                this.clearCodesButton.Enabled = false;
                this.saveButton.Enabled = false;

                // The status text names the ECU being read.
                this.ShowStatus(string.Format(WelmeBex.Resources.General.Strings.ReadingTroubleCodesText, this.device.GetSelectedEcuName()));
                // Clears any leftover image before the cycler starts.
                this.ShowImage(null);
                this.imageCycler.Running = true;

                // The request is captured by the lambda; it may be null when no module list was
                // available.
                UiDispatcher.RunInBackground(new MethodInvoker(() => this.ReadCodesInBackground(request)));
            }
        }   // StartReading()


        // -------------------------------------------------------------------------------------------

        private void ReadCodesInBackground(TroubleCodeRequest request)
        {
            try
            {
                // Cleared first so a failed or blocked read leaves no stale results, and
                // DisplayCodes then shows the no-codes placeholder.
                this.codeResults = null;
                // With an expired trial, the worker sleeps ten seconds and returns no results
                // while the status animation keeps running.
                if (MainForm.TrialExpired)
                {
                    Thread.Sleep(10000);
                }
                else
                {
                    // Checked before reading; if it throws, the catch reports the error and
                    // codeResults stays null.
                    ConnectionManager.Instance.ValidateNotInMotion();
                    // ShowStatus is passed as the progress callback; it works from this worker
                    // thread because it marshals to the UI thread itself.
                    this.codeResults = this.device.GetTroubleCodeReader().ReadTroubleCodes(request, new Action<string>(this.ShowStatus));
                    // Recorded only after a successful read, so CodesOutdated stays false until
                    // the connection id changes.
                    this.lastConnectionId = this.device.GetConnection().GetConnectionId();
                }
            }
            catch (Exception ex)
            {
                // Background failures are reported through ErrorReporter rather than the banner,
                // which must only be touched on the UI thread.
                ErrorReporter.ShowError(ex, null);
            }
            finally
            {
                // Cleared in finally so every outcome frees the guard, before CompleteRead is
                // queued on the UI thread.
                this.isReading = false;
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(() => this.CompleteRead(request)));
            }
        }   // ReadCodesInBackground(TroubleCodeRequest)


        // -------------------------------------------------------------------------------------------

        private void CompleteRead(TroubleCodeRequest request)
        {
            try
            {
                // Runs on the UI thread: stops the animation, hides the status, fills the lists
                // and re-enables buttons from the current connection state.
                this.imageCycler.Running = false;
                this.ShowStatus(null);
                this.DisplayCodes(request);
                this.ShowButtonsForConnection(this.device.GetConnection().IsOpen());
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }   // CompleteRead(TroubleCodeRequest)


        // -------------------------------------------------------------------------------------------

        private TroubleCodeRequest GetReadRequest()
        {
            bool supportsCodeTypes;
            // Returns the readable modules and, through the out value, whether current and
            // historical code types can be chosen.
            List<ObdMonitor> availableModules = ConnectionManager.Instance.LoadAvailableModules(out supportsCodeTypes);

            // With no module list, no dialog is shown and a null request is returned.
            if (availableModules != null)
            {
                TroubleCodeListView moduleList = new TroubleCodeListView();
                moduleList.Initialize(this.context.Obd, availableModules);

                // The default report pre-checks OBD codes in the module selection list.
                TroubleCodeReport defaults = new TroubleCodeReport();
                defaults.SetReadObdCodes(true);
                moduleList.SetReport(defaults);
                moduleList.SetCaption(WelmeBex.Resources.General.Strings.SelectModulesOnWhichToReadCodesText);

                using (DialogHost dialog = new DialogHost(true))
                {
                    dialog.SetContent(moduleList);

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        TroubleCodeReport selection = moduleList.GetReport();
                        // OK counts only when OBD codes or at least one module is selected; an
                        // empty selection falls through to the same cancellation as pressing
                        // Cancel.
                        if (selection.GetReadObdCodes() || selection.GetModules().Count > 0)
                        {
                            TroubleCodeRequest request = new TroubleCodeRequest();
                            request.SetReadObdCodes(selection.GetReadObdCodes());
                            request.SetModules(selection.GetModules());

                            // Code types are asked for only when modules are selected and the
                            // connection supports them; that dialog may also cancel the whole
                            // read.
                            if (request.GetModules().Count > 0 && supportsCodeTypes)
                            {
                                this.SelectCodeTypes(request);
                            }

                            return request;
                        }
                    }

                    // Reached on Cancel or an empty selection; StartReading catches it and
                    // abandons the read.
                    throw new OperationCanceledException();
                }
            }

            // DisplayCodes treats a null request as carrying no type information and shows the
            // general message.
            return null;
        }   // GetReadRequest()


        // -------------------------------------------------------------------------------------------

        private void SelectCodeTypes(TroubleCodeRequest request)
        {
            // The header strings serve both as checkbox labels and as keys to recognise which
            // items were checked.
            string currentHeader = WelmeBex.Resources.General.Strings.CurrentCodesText;
            string historicalHeader = WelmeBex.Resources.General.Strings.HistoricalCodesText;

            // Only the current codes choice starts checked.
            CheckedChoicePanel choices = new CheckedChoicePanel(
                new string[] { currentHeader, historicalHeader },
                WelmeBex.Resources.General.Strings.SelectCodeTypesCaption,
                new string[] { currentHeader });

            using (DialogHost dialog = new DialogHost(true))
            {
                dialog.SetContent(choices);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string[] selected = choices.GetCheckedItems();
                    // An empty selection is treated as a cancel. Example: only the historical
                    // header checked gives ReadCurrent false and ReadHistorical true.
                    if (selected.Length != 0)
                    {
                        request.SetReadCurrent(selected.Contains(currentHeader));
                        request.SetReadHistorical(selected.Contains(historicalHeader));
                        return;
                    }
                }

                throw new OperationCanceledException();
            }
        }   // SelectCodeTypes(TroubleCodeRequest)


        // -------------------------------------------------------------------------------------------

        private void AddCodeItem(TroubleCode code)
        {
            string groupName;
            // Any status not listed falls back to the Current group, the same fallback GetImageKey
            // uses, so group and icon always agree.
            switch (code.GetStatus())
            {
                case CodeStatus.Historical:
                    groupName = GroupNames.Historical;
                    break;
                case CodeStatus.Pending:
                    groupName = GroupNames.Pending;
                    break;
                case CodeStatus.Permanent:
                    groupName = GroupNames.Permanent;
                    break;
                case CodeStatus.Confirmed:
                    groupName = GroupNames.Confirmed;
                    break;
                case CodeStatus.Temporary:
                    groupName = GroupNames.Temporary;
                    break;
                default:
                    groupName = GroupNames.Current;
                    break;
            }

            // The item text is the code string and its icon is chosen by status.
            ListViewItem item = new ListViewItem(code.GetCode(), this.GetImageKey(code.GetStatus()));

            // Items are appended in the order of GetCodes, so a list index maps straight back into
            // that array in CodesListView_SelectedIndexChanged.
            this.codesListView.Items.Add(item);
            this.codesListView.Groups[groupName].Items.Add(item);
        }   // AddCodeItem(TroubleCode)


        // -------------------------------------------------------------------------------------------

        private void ExportReport(string fileName)
        {
            // Takes a local copy of the field so the whole export uses one result set.
            TroubleCodeResults results = this.codeResults;

            if (results == null)
            {
                // Nothing has been read or loaded; ExportButton_Click shows this message in the
                // banner.
                throw new InvalidOperationException(WelmeBex.Resources.General.Strings.TroubleCodesNotRetrievedErrorMessage);
            }

            // FileMode.Create overwrites any existing file with that name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            using (StreamWriter fw = new StreamWriter(fs))
            {
                // The extension is compared in lower case: one fixed extension produces an HTML
                // page, and any other produces plain text.
                if (Path.GetExtension(fileName).ToLower().Equals(PayloadLoader.dxe()))
                {
                    HtmlPage page = new HtmlPage(WelmeBex.Resources.General.Strings.TroubleCodeReportText);
                    page.Add(new HtmlParagraph());
                    // The report date is the local time at export, not the time of the read.
                    page.Add(new HtmlParagraph(string.Format(PayloadLoader.dhb(), WelmeBex.Resources.General.Strings.DateText, DateTime.Now)));
                    page.Add(new HtmlParagraph());
                    page.AddRange(TroubleCodeHtmlBuilder.Build(results));
                    fw.Write(page.ToHtml());
                }
                else
                {
                    // The text header block lists the date, vehicle, VIN and protocol between
                    // framing lines.
                    fw.WriteLine(PayloadLoader.dxf());
                    fw.WriteLine(string.Format(PayloadLoader.dxg(), WelmeBex.Resources.General.Strings.TroubleCodeReportText));
                    fw.WriteLine(PayloadLoader.dxf());
                    fw.WriteLine(string.Format(PayloadLoader.dxh(), WelmeBex.Resources.General.Strings.DateText, DateTime.Now));
                    fw.WriteLine(string.Format(PayloadLoader.dxh(), WelmeBex.Resources.General.Strings.VehicleText, results.GetVehicleInfo()));
                    fw.WriteLine(string.Format(PayloadLoader.dxh(), WelmeBex.Resources.General.Strings.VINText, results.GetVin()));
                    fw.WriteLine(string.Format(PayloadLoader.dxh(), WelmeBex.Resources.General.Strings.ProtocolText, results.GetProtocol()));
                    fw.WriteLine(PayloadLoader.dxf());
                    fw.WriteLine();

                    // -----------------------------------------------------------------------------------

                    if (results.GetCodeCount() > 0)
                    {
                        fw.WriteLine(string.Format(
                            PayloadLoader.dxi(),
                            WelmeBex.Resources.General.Strings.CodeText,
                            WelmeBex.Resources.General.Strings.TypeText,
                            WelmeBex.Resources.General.Strings.StatusText,
                            WelmeBex.Resources.General.Strings.DescriptionText));

                        fw.WriteLine(PayloadLoader.dxj());

                        foreach (TroubleCode code in results.GetCodes())
                        {
                            // The code type is padded to ten characters so the status and
                            // description columns stay aligned.
                            fw.WriteLine(
                                PayloadLoader.dxk(),
                                code.GetCode(),
                                code.GetCodeType().ToString().PadRight(10, ' '),
                                code.GetStatus(),
                                code.GetDescription());
                        }
                    }
                }
            }
        }   // ExportReport(string)


        // -------------------------------------------------------------------------------------------

        private void SaveReport(string path)
        {
            // With no results, nothing is written and no file is created.
            TroubleCodeResults results = this.codeResults;

            if (results != null)
            {
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    // Indented UTF-8 XML with two-space indentation and no namespace handling.
                    XmlTextWriter writer = new XmlTextWriter(fs, System.Text.Encoding.UTF8);
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 2;
                    writer.Namespaces = false;

                    writer.WriteStartDocument();

                    // The invariant culture keeps numbers culture-independent; its name is stored
                    // on the root so LoadReport reads values back with the same culture.
                    CultureInfo writingCultureInfo = CultureInfo.InvariantCulture;

                    // The root element name is the one LoadReport searches for.
                    writer.WriteStartElement(PayloadLoader.dhc());
                    writer.WriteAttributeString(PayloadLoader.dhd(), writingCultureInfo.Name);
                    writer.WriteAttributeString(PayloadLoader.dhe(), ReportFormatVersion);

                    results.WriteXml(writer, writingCultureInfo);

                    writer.WriteEndElement();
                    // Closing the writer flushes it before the using block disposes the stream.
                    writer.Close();
                }
            }
        }   // SaveReport(string)


        // -------------------------------------------------------------------------------------------

        private TroubleCodeResults LoadReport(string path)
        {
            // Stays null when the root element is absent; OpenButton_Click then stores null and
            // DisplayCodes shows the no-codes placeholder.
            TroubleCodeResults result = null;

            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With a null resolver, the document loads without fetching any external resources
                // it references.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fs);

                XmlNode dtcElement = Support.XmlNodeLocator.FindNode(PayloadLoader.dhc(), xmlDoc.ChildNodes);

                if (dtcElement != null)
                {
                    // The culture comes from the attribute SaveReport wrote; a file without it
                    // throws, and OpenButton_Click shows that exception in the banner.
                    CultureInfo cInfo = CultureInfo.GetCultureInfo(dtcElement.Attributes[PayloadLoader.dhd()].Value);
                    result = TroubleCodeResults.ReadXml(dtcElement, cInfo);
                }
            }

            return result;
        }   // LoadReport(string)


        // ------------------------------------------------------------------

        private void ShowButtonsForConnection(bool connected)
        {
            // Refresh and clear need a live connection, while opening a saved report is allowed
            // only when disconnected; save and export are set by DisplayCodes instead.
            this.refreshButton.Enabled = connected;
            this.clearCodesButton.Enabled = connected;
            this.openButton.Enabled = !connected;
        }   // ShowButtonsForConnection(bool)


        // -------------------------------------------------------------------------------------------

        private string GetImageKey(CodeStatus status)
        {
            // Mirrors the group mapping in AddCodeItem, with the same Current fallback for
            // unlisted statuses.
            switch (status)
            {
                case CodeStatus.Historical:
                    return GroupKeys.Historical;
                case CodeStatus.Pending:
                    return GroupKeys.Pending;
                case CodeStatus.Permanent:
                    return GroupKeys.Permanent;
                case CodeStatus.Confirmed:
                    return GroupKeys.Confirmed;
                case CodeStatus.Temporary:
                    return GroupKeys.Temporary;
                default:
                    return GroupKeys.Current;
            }
        }   // GetImageKey(CodeStatus)


        // -------------------------------------------------------------------------------------------

        private void DisplayCodes(TroubleCodeRequest request)
        {
            // Clears the list and details before refilling from codeResults.
            this.codesListView.Items.Clear();
            this.detailsView.Reset();

            // One item per code when results hold at least one code; otherwise a single NoCodes
            // placeholder is shown.
            if (this.codeResults != null
                && this.codeResults.GetCodes() != null
                && this.codeResults.GetCodes().Length != 0)
            {
                foreach (TroubleCode code in this.codeResults.GetCodes())
                {
                    this.AddCodeItem(code);
                }
            }
            else
            {
                this.AddCodeItem(TroubleCode.NoCodes);

                // The historical-specific message applies only when the request asked for
                // historical codes alone, without current or OBD codes; a null request from a
                // loaded file gets the general message.
                if (request != null
                    && request.GetReadHistorical()
                    && !request.GetReadCurrent()
                    && !request.GetReadObdCodes())
                {
                    this.detailsView.DefaultMessage = WelmeBex.Resources.General.Strings.NoHistoricalTroubleCodesAvailableMessage;
                }
                else
                {
                    this.detailsView.DefaultMessage = WelmeBex.Resources.General.Strings.NoTroubleCodesAvailableMessage;
                }
            }

            // Selecting the first item raises SelectedIndexChanged, which fills the details pane.
            if (this.codesListView.Items.Count > 0)
            {
                this.codesListView.Items[0].Selected = true;
            }

            // BeginUpdate suppresses redraws while rows are rebuilt; the finally block ensures
            // EndUpdate runs even if a row throws.
            this.additionalInfoListView.BeginUpdate();
            try
            {
                this.additionalInfoListView.Items.Clear();

                if (this.codeResults != null && this.codeResults.GetMonitorStatus() != null)
                {
                    // Rows are added in order: MIL status, then the freeze frame code if any, then
                    // each parameter of each data group.
                    MonitorStatus status = this.codeResults.GetMonitorStatus();

                    ListViewItem item = new ListViewItem(WelmeBex.Resources.General.Strings.MILStatusText);
                    item.SubItems.Add(status.GetMilStatus());
                    this.additionalInfoListView.Items.Add(item);

                    if (status.GetFreezeFrameCode() != null)
                    {
                        item = new ListViewItem(ValueFormatter.Format(PidCodepoint.GetCatalog().FreezeFrameCode));
                        item.SubItems.Add(status.GetFreezeFrameCode().GetCode());
                        this.additionalInfoListView.Items.Add(item);
                    }

                    foreach (Snapshot group in status.GetDataGroups())
                    {
                        foreach (ParameterBase value in group)
                        {
                            item = new ListViewItem(ValueFormatter.Format(value.DescriptionInfo));

                            string text;
                            // Data items are rounded to their decimal places and given a unit
                            // label from the user storage settings; for example, 12.345 with one
                            // decimal place becomes 12.3 before formatting.
                            if (value is DataItem)
                            {
                                DataItem dataItem = (DataItem)value;
                                StorageDocument storage = this.context.Obd.GetUserSettings().GetStorage();
                                text = string.Format(
                                    PayloadLoader.dtn(),
                                    Math.Round(dataItem.GetValue(storage), dataItem.DescriptionInfo.GetDecimalPlaces()),
                                    dataItem.GetUnitLabel(storage));
                            }
                            else
                            {
                                // Other parameter kinds show their own string form.
                                text = value.ToString();
                            }

                            item.SubItems.Add(text);
                            this.additionalInfoListView.Items.Add(item);
                        }
                    }
                }
            }
            finally
            {
                this.additionalInfoListView.EndUpdate();
            }

            // Save and export need at least one code; this also applies to results loaded from a
            // file.
            this.saveButton.Enabled = this.codeResults != null && this.codeResults.GetCodeCount() > 0;
            this.exportButton.Enabled = this.saveButton.Enabled;
        }   // DisplayCodes(TroubleCodeRequest)


        // -------------------------------------------------------------------------------------------

        private void ShowStatus(string label)
        {
            // Safe to call from the worker: used as the read progress callback and always marshals
            // the update to the UI thread.
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(() => this.UpdateStatus(label)));
        }       // ShowStatus(string)


        // -------------------------------------------------------------------------------------------

        private void UpdateStatus(string label)
        {
            try
            {
                // Null or empty text hides the label and clears its image.
                if (string.IsNullOrEmpty(label))
                {
                    this.statusLabel.Visible = false;
                    this.ShowImage(null);
                }
                else
                {
                    this.statusLabel.Visible = true;
                    this.statusLabel.Text = label;
                    this.statusLabel.ToolTipText = label;
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }       // UpdateStatus(string)


        // -------------------------------------------------------------------------------------------

        private void ShowImage(Image completedTaskImage)
        {
            // Sets the label image directly without marshalling; it is called by the cycler and
            // from UI-thread code.
            this.statusLabel.Image = completedTaskImage;
        }       // ShowImage(Image)


        // -------------------------------------------------------------------------------------------

        private string ReportDirectory
        {
            get
            {
                // Reports are saved to and opened from the theme directory, the same base used for
                // the custom definitions file.
                return this.context.ThemeName;
            }
        }   // ReportDirectory


        // -------------------------------------------------------------------------------------------

        public bool ReadRequested
        {
            set
            {
                // Only a real change acts. A read starts only when connected, requested, outdated
                // and no data log is playing; for example, setting true again on the same
                // connection id does not read again.
                if (this.readRequested != value)
                {
                    this.readRequested = value;

                    if (this.device.GetConnection().IsOpen()
                        && this.readRequested
                        && this.CodesOutdated
                        && !this.device.GetDataLog().GetPlayer().IsPlaying())
                    {
                        this.ReadCodes();
                    }
                }
            }
        }   // ReadRequested


        // -------------------------------------------------------------------------------------------

        private bool CodesOutdated
        {
            get
            {
                // True when the last successful read came from a different connection id, or when
                // no read has succeeded yet.
                return this.lastConnectionId != this.device.GetConnection().GetConnectionId();
            }
        }   // CodesOutdated


        // -------------------------------------------------------------------------------------------

        public void UpdateButtons()
        {
            // Lets callers resync the toolbar with the connection state.
            this.ShowButtonsForConnection(this.device.GetConnection().IsOpen());
        }   // UpdateButtons()


        // -------------------------------------------------------------------------------------------

        #region        *** EVENT HANDLERS ***
        // -------------------------------------------------------------------------------------------

        private void CodesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only on a single selection with results present; with no results, the
                // details keep the default message set in DisplayCodes.
                if (this.codesListView.SelectedIndices.Count == 1 && this.codeResults != null)
                {
                    TroubleCode code;
                    // With zero codes, the only item is the placeholder, so the placeholder's
                    // details are shown.
                    if (this.codeResults.GetCodeCount() == 0)
                    {
                        code = TroubleCode.NoCodes;
                    }
                    else
                    {
                        code = this.codeResults.GetCodes()[this.codesListView.SelectedIndices[0]];
                    }

                    this.detailsView.ShowDetails(code);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }   // CodesListView_SelectedIndexChanged(object, EventArgs)


        // -------------------------------------------------------------------------------------------

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // Clears the previous error first, so the banner only shows errors from this read.
            try
            {
                // try to clear any previous error.
                this
                    .errorBanner
                    .ClearError();

                this
                    .ReadCodes();
            }
            catch (Exception ex)
            {
                this
                    .DisplayError(ex);
            }       // try...catch(Exception)

        }   // RefreshButton_Click(object, EventArgs)


        // -------------------------------------------------------------------------------------------

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // try to clear any previous error.
                this
                    .errorBanner
                    .ClearError();

                // Starts in the report directory with the default name, extension and filter
                // shared with the Open dialog.
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = this.ReportDirectory;
                    dialog.FileName = PayloadLoader.dxd();
                    dialog.DefaultExt = ReportExtension;
                    dialog.Filter = ReportFilter;

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // SaveReport writes nothing when no results exist.
                        this.SaveReport(dialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                this
                    .DisplayError(ex);
            }       // try...catch(Exception)

        }   // SaveButton_Click(object, EventArgs)


        // -------------------------------------------------------------------------------------------

        private void OpenButton_Click(object sender, EventArgs e)
        {
            // Clears the error through the context's banner, the same object held in errorBanner.
            try
            {
                // try to clear any previous error.
                this
                    .context
                    .ErrorBanner
                    .ClearError();

                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.InitialDirectory = this.ReportDirectory;
                    dialog.FileName = PayloadLoader.dxd();
                    dialog.DefaultExt = ReportExtension;
                    dialog.Filter = ReportFilter;

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The loaded results replace the current ones; DisplayCodes gets no
                        // request, so the general no-codes message applies. lastConnectionId is
                        // left unchanged.
                        this.codeResults = this.LoadReport(dialog.FileName);
                        this.DisplayCodes(null);
                    }
                }
            }
            catch (Exception ex)
            {
                this
                    .DisplayError(ex);
            }       // try...catch(Exception)
        }   // OpenButton_Click(object, EventArgs)


        // -------------------------------------------------------------------------------------------

        private void ExportButton_Click(object sender, EventArgs e)
        {
            try
            {
                // try to clear any previous error.
                this
                    .errorBanner
                    .ClearError();

                // Export uses its own filter and no initial directory; the chosen extension
                // decides between HTML and text in ExportReport.
                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {
                    saveFileDialog1.FileName = PayloadLoader.dxd();
                    saveFileDialog1.Filter = PayloadLoader.dih();

                    // An empty file name is skipped even after OK.
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK
                        && !String.IsNullOrEmpty(saveFileDialog1.FileName))
                    {
                        this
                            .ExportReport(saveFileDialog1.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                this
                    .DisplayError(ex);
            }       // try...catch(Exception)
        }   // ExportButton_Click(object, EventArgs)


        // -------------------------------------------------------------------------------------------

        private void ClearCodesButton_Click(object sender, EventArgs e)
        {
            try
            {
                // try to clear any previous error.
                this
                    .errorBanner
                    .ClearError();

                // Disabled during the clear; CompleteClear turns both back on without checking the
                // connection.
                this.refreshButton.Enabled = false;
                this.clearCodesButton.Enabled = false;

                this.ShowStatus(WelmeBex.Resources.General.Strings.ClearingTroubleCodesCaption);
                this.ShowImage(null);
                this.imageCycler.Running = true;

                // The clearer reports back through ClearCompleted, passing whether the codes
                // should be read again.
                TroubleCodeClearer.ClearTroubleCodes(this, this.context, new Action<bool>(this.ClearCompleted));
            }
            catch (Exception ex)
            {
                this
                    .DisplayError(ex);
            }       // try...catch(Exception)
        }   // ClearCodesButton_Click(object, EventArgs)


        // -------------------------------------------------------------------------------------------

        private void Connection_StateChanged(object sender, DataChangedEventArgs e)
        {
            // State events may come from a non-UI thread, so the work is queued on the UI thread.
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(() => this.ApplyStateChange(e)));
        }   // Connection_StateChanged(object, DataChangedEventArgs)


        // -------------------------------------------------------------------------------------------

        private void ApplyStateChange(DataChangedEventArgs e)
        {
            try
            {
                // Buttons follow the new state. On connect, a read starts only if one was
                // requested and no data log is playing.
                this.ShowButtonsForConnection(e.IsConnected);

                if (e.IsConnected)
                {
                    if (this.readRequested && !this.device.GetDataLog().GetPlayer().IsPlaying())
                    {
                        this.ReadCodes();
                    }
                }
                else
                {
                    // On disconnect, the read guard is released so the next connection can start a
                    // read even if the worker has not finished.
                    this.isReading = false;
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }   // ApplyStateChange(DataChangedEventArgs)


        // -------------------------------------------------------------------------------------------

        private void ApiClient_StateChanged(object sender, EventArgs e)
        {
            // A license change recomputes the custom definitions path.
            this.UpdateCustomDefinitions();
        }   // ApiClient_StateChanged(object, EventArgs)


        // -------------------------------------------------------------------------------------------

        private void ConfirmAndReadCodes()
        {
            try
            {
                // The option to turn off future warnings is offered only when the connection does
                // not require the warning.
                Warnings.OperationWarningPanel warning = new Warnings.OperationWarningPanel();
                warning.SetMessage(WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning);
                warning.SetOptionEnabled(!this.context.Obd.GetConnection().RequiresWarning());

                using (DialogHost dialog = new DialogHost(false))
                {
                    dialog.SetContent(warning);

                    // Only Yes proceeds; it stores the user's warning preference and then starts
                    // the read.
                    if (dialog.ShowDialog(this) == DialogResult.Yes)
                    {
                        this.context.Toolbar.Options.WarnBeforeReadingCodes = warning.IsWarningEnabled();
                        this.StartReading();
                    }
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }   // ConfirmAndReadCodes()


        // -------------------------------------------------------------------------------------------

        private void ClearCompleted(bool readAgain)
        {
            // The clearer may call back on another thread, so the rest is queued on the UI thread.
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(() => this.CompleteClear(readAgain)));
        }   // ClearCompleted(bool)


        // -------------------------------------------------------------------------------------------

        private void CompleteClear(bool readAgain)
        {
            try
            {
                // Stops the animation, hides the status and restores both buttons before any
                // follow-up read.
                this.imageCycler.Running = false;
                this.ShowStatus(null);
                this.refreshButton.Enabled = true;
                this.clearCodesButton.Enabled = true;

                // A follow-up read still goes through ReadCodes, so the vehicle warning rules
                // apply again.
                if (readAgain)
                {
                    this.ReadCodes();
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }   // CompleteClear(bool)


        #endregion
        // -------------------------------------------------------------------------------------------

        private static class GroupKeys
        {
            /// <summary>
            /// Image keys for the code list icons, one per status.
            /// </summary>
            public static readonly string Current = PayloadLoader.feq();
            public static readonly string Historical = PayloadLoader.fer();
            public static readonly string Pending = PayloadLoader.fes();
            public static readonly string Permanent = PayloadLoader.fet();
            public static readonly string Confirmed = PayloadLoader.feu();
            public static readonly string Temporary = PayloadLoader.fev();
        }

        // -------------------------------------------------------------------------------------------

        private static class GroupNames
        {
            /// <summary>
            /// Group keys for codesListView; each uses the same getter as its GroupKeys
            /// counterpart, so a status's group name and image key are the same string.
            /// </summary>
            public static readonly string Current = PayloadLoader.feq();
            public static readonly string Historical = PayloadLoader.fer();
            public static readonly string Pending = PayloadLoader.fes();
            public static readonly string Permanent = PayloadLoader.fet();
            public static readonly string Confirmed = PayloadLoader.feu();
            public static readonly string Temporary = PayloadLoader.fev();
        }
    }
}
