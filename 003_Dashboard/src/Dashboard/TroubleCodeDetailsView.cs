/*
 * Shows details of a diagnostic trouble code by building an HTML page, writing it to a file in the
 * temp folder and pointing a WebBrowser at that file. ShowDetails stores the code part and
 * re-renders; Reset passes null, which yields an empty WhiteSmoke page. A part whose status is
 * None shows only a message paragraph. Any other status adds the code, a details table and an
 * online-resources section.
 */
namespace Dashboard
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Core;
    using Html;
    using DiagnosticReports;
    using wms = WelmeBex.Resources.General.Strings;

    public class TroubleCodeDetailsView : UserControl, WelmeBex.IHasDisplayOptions
    {
        #region Fields

        private string defaultMessage;
        /// <summary>
        /// Static, so every instance writes to the same temp file and each render overwrites the
        /// last one.
        /// </summary>
        private static string htmlFile;
        /// <summary>
        /// Last part passed to ShowDetails; TitleText reads its Code.
        /// </summary>
        private DiagnosticTroubleCodePart document;
        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser1;
        #endregion Fields

        #region Constructors

        public TroubleCodeDetailsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Renders straight away, so the browser has content as soon as the control is created.
        /// </summary>
        public TroubleCodeDetailsView(DiagnosticTroubleCodePart dtc) : this()
        {
            ShowDetails(dtc);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Message shown for a part with status None; when it is null, the localized
        /// no-trouble-codes text is used instead.
        /// </summary>
        internal string DefaultMessage { get => this.defaultMessage; set => defaultMessage = value; }

        #endregion Properties

        #region Methods

        public void Reset()
        {
            ShowDetails(null);
        }

        public void ShowDetails(DiagnosticTroubleCodePart dtc)
        {
            document = dtc;
            RenderDocument(document);
        }

        /// <summary>
        /// Tests the document field, which ShowDetails has just set to dtc, so the field and the
        /// parameter refer to the same part.
        /// </summary>
        private void RenderDocument(DiagnosticTroubleCodePart dtc)
        {
            var htmlDocument = new HtmlPage(string.Empty);

            if (document is null)
            {
                htmlDocument.SetBackgroundColor(Color.WhiteSmoke.ToArgb());
            }
            else
            {
                htmlDocument.SetContentSize(20);
                htmlDocument.SetBackgroundColor(Color.White.ToArgb());

                // With status None the code itself is not shown; the message takes its place.
                var text = (dtc.Status == CodeStatus.None) ? (DefaultMessage ?? wms.NoTroubleCodesAvailableMessage) : dtc.Code;

                var paragraph = new HtmlParagraph(string.Format(global::App.PayloadLoader.dds(), text));

                if (dtc.Status == CodeStatus.None)
                {
                    paragraph.Class = global::App.PayloadLoader.ddt();
                }
                else
                {
                    paragraph.Class = global::App.PayloadLoader.ddu();
                }

                htmlDocument.Add(paragraph);

                // The table and resource paragraphs are added only when the status is not None.
                if (dtc.Status != CodeStatus.None)
                {
                    var table = new HtmlTable();

                    table.AddRow(wms.TypeText, ValueFormatter.Format(dtc.CodeType));
                    table.AddRow(wms.StatusText, ValueFormatter.Format(dtc.Status));
                    table.AddRow(global::App.PayloadLoader.ddv(), dtc.Tag);
                    table.AddRow(string.Format(global::App.PayloadLoader.ddw(), wms.DescriptionText), string.Format(global::App.PayloadLoader.ddx(), dtc.Description));

                    // The service procedures row is left out when the text is null or empty.
                    // Otherwise a string substitution is applied to the text before the row is
                    // added.
                    if (!string.IsNullOrEmpty(dtc.ServiceProcedures))
                    {
                        string text2 = dtc.ServiceProcedures.Replace(global::App.PayloadLoader.ddy(), global::App.PayloadLoader.ddz());
                        table.AddRow(global::App.PayloadLoader.dea(), text2);
                    }

                    htmlDocument.Add(table);

                    // Two empty paragraphs add vertical space before the online resources heading.
                    htmlDocument.Add(new HtmlParagraph());
                    htmlDocument.Add(new HtmlParagraph());

                    var paragraph2 = new HtmlParagraph(string.Format(global::App.PayloadLoader.deb(), wms.OnlineResourcesText));
                    htmlDocument.Add(paragraph2);

                    var paragraph3 = new HtmlParagraph(string.Format(global::App.PayloadLoader.dec(), dtc.Code));
                    htmlDocument.Add(paragraph3);
                }
            }
            var text3 = HtmlFilePath;
            // The writer is disposed before Navigate, so the file is fully written and closed when
            // the browser loads it.
            using (var streamWriter = new StreamWriter(text3))
            {
                streamWriter.Write(htmlDocument.ToHtml());
            }
            // Script errors in the page are suppressed instead of being shown as dialogs.
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.Navigate(text3);
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Built once from the temp folder and a fixed file name, then cached in the static field
        /// for every later call.
        /// </summary>
        private static string HtmlFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(htmlFile))
                {
                    htmlFile = Path.Combine(Path.GetTempPath(), global::App.PayloadLoader.ddr());
                }

                return htmlFile;
            }
        }

        public string TitleText =>
            string.Format(global::App.PayloadLoader.ddq(), wms.TroubleCodeInformationText, document.Code);

        public Icon Icon => global::App.Localization.Images.IconImage171;

        #endregion Properties

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            webBrowser1 = new WebBrowser();
            SuspendLayout();
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new Point(0, 0);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = global::App.PayloadLoader.ddo();
            webBrowser1.Size = new Size(522, 251);
            webBrowser1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(webBrowser1);
            Name = global::App.PayloadLoader.ddp();
            base.Size = new Size(522, 251);
            ResumeLayout(false);
        }

        #endregion Methods
    }
}
