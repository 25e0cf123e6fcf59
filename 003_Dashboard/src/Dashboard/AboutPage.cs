/*
 * An About page user control that shows the program title, the build architecture and OS, the
 * version and the credits. It also has a web link and Help, License and Updates buttons. The
 * constructor builds the controls, applies the resource strings, and then fills the version gauge
 * and labels from the executing assembly's metadata through AssemblyInfoReader. ShowCredits stores
 * the app context in parent_, so it must run before HandleError or the Updates button can work.
 * Button handlers send exceptions to that context's error banner, while the link handlers report
 * failures in a message box instead.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WelmeBex.Controls;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using App;
using App.Activation;
using App.Localization;
using Api;
using Licensing;
using Forms2;
using HostEvents;

namespace Dashboard
{
    public class AboutPage : UserControl, IConfigurable, IApplyResources
    {
        /// <summary>
        /// Cached once and passed to every AssemblyInfoReader call, so the version, architecture
        /// and OS all describe this assembly.
        /// </summary>
        private static readonly Assembly executingAssembly = Assembly.GetExecutingAssembly();
        private IAppContext parent_;
        private static readonly string s_redirectHyperlink_ = PayloadLoader.ReadText226Len56();
        /// <summary>
        /// Shared by all instances: ShowLicense sets it while a license dialog or wizard is open,
        /// so a second click returns at once.
        /// </summary>
        private static bool s_checkingForUpdate_ = false;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMainContainer;
        private Gauge gaugeMPG;
        private Label lblWarning;
        private Label lblArchOS;
        private Label lblWarnng;
        private LinkLabel linkLblURL;
        private TableLayoutPanel tlpButtons;
        private Button btnLicense;
        private Label lblDynamicsVersion;
        private TableLayoutPanel tlpMenu;
        private Button btnHelp;
        private Button btnUpdates;
        private TableLayoutPanel tlp;
        private Label lblCredits;
        private LinkLabel lblCreditsLink;
        
        public AboutPage()
        {
            InitializeComponent();
            ApplyResourceStrings();
            Version version = Version();
            // The format is picked by the minor number, so 3.7 uses UILayoutVersionNo and 3.12
            // uses UILayoutVersionMinorNo.
            gaugeMPG.FormatString = version.Minor < 10 ? Strings.UILayoutVersionNo : Strings.UILayoutVersionMinorNo;
            // Major and minor are formatted into text and parsed as a double on the gauge's 0 to
            // 10 scale; the invariant culture keeps the parse the same under any locale.
            gaugeMPG.CurrentValue = Double.Parse(string.Format(PayloadLoader.ReadText40362Len14(), version.Major, version.Minor), CultureInfo.InvariantCulture);
            lblDynamicsVersion.Text = string.Format(Strings.UILayoutVersionLabel, Strings.VersionText, version.ToString());
            gaugeMPG.RefreshInterval = Int32.MaxValue; // Make sure the gauge doesn't check for new values
            gaugeMPG.RefreshGauge(); // Just update the gauge when it is loaded.
            lblWarning.Text = MainForm.AppTitle;
            lblArchOS.Text = ArchString();
            lblWarnng.Text = OSString();
            linkLblURL.Text = s_redirectHyperlink_;
        }
        /// <summary>
        /// Credits text and link come from the editor's culture. An empty link hides the link label
        /// and clears its text, which the click handler then skips.
        /// </summary>
        public void ShowCredits(IAppContext parent)
        {
            parent_ = parent;
            lblCredits.Text = WelmeBex.Resources.Localization.GetAboutPageCredits(parent_.Toolbar.Editor.Culture);
            string linkText = WelmeBex.Resources.Localization.GetAboutPageCreditsLink(parent_.Toolbar.Editor.Culture);

            if (String.IsNullOrEmpty(linkText))
            {
                this.lblCreditsLink.Visible = false;
                this.lblCreditsLink.Text = string.Empty;
            }
            else
            {
                this.lblCreditsLink.Visible = true;
                this.lblCreditsLink.Text = linkText;
            }
        }

        public void ApplyResourceStrings()
        {
            btnHelp.Text = Strings.HelpText;
            btnLicense.Text = Strings.LicenseText;
            btnUpdates.Text = Strings.UpdatesText;
            lblDynamicsVersion.Text = String.Format(Strings.UILayoutVersionLabel, Strings.VersionText, Version().ToString());
        }

        #region
        private string ArchString()
        {
            return AssemblyInfoReader.GetArchString(executingAssembly);
        }

        private string OSString()
        {
            return AssemblyInfoReader.GetOSString(executingAssembly);
        }

        private Version Version()
        {
            return AssemblyInfoReader.GetVersionNumber(executingAssembly);
        }

        /// <summary>
        /// Depends on parent_, which only ShowCredits sets.
        /// </summary>
        private void HandleError(Exception error)
        {
            parent_.ErrorBanner.DisplayError(error);
        }

        /// <summary>
        /// The executable and the argument template come from PayloadLoader. The help path, which
        /// is the startup folder joined with MainForm.AppCaption, is put into the template. A
        /// failed Start throws to the caller.
        /// </summary>
        public static void OpenHelp()
        {
            Process helpProcess = new Process();
            helpProcess.StartInfo.CreateNoWindow = false;
            helpProcess.StartInfo.FileName = PayloadLoader.ReadText47656Len12();
            string helpPath = Path.Combine(System.Windows.Forms.Application.StartupPath, MainForm.AppCaption);
            string arguments = string.Format(PayloadLoader.ReadText47520Len34(), helpPath);
            helpProcess.StartInfo.Arguments = arguments;
            helpProcess.Start();
        }

        public static void ShowUpdates(IWin32Window parent, IAppContext context)
        {
            // The using block disposes the dialog host once the modal ShowDialog returns.
            using (DialogHost f = new DialogHost(OverlayMode.Modal))
            {
                UpdateCheckPanel updatePanel = new UpdateCheckPanel();
                f.SetContent(updatePanel);
                f.ShowDialog(parent);
            }
        }

        public static void ShowLicense(IWin32Window parent)
        {
            // Guards against re-entry, so a call made while a license window is already up does
            // nothing.
            if (!s_checkingForUpdate_)
            {
                s_checkingForUpdate_ = true;
                try
                {
                    // A valid license shows its details; otherwise the setup wizard opens.
                    if (((LicenseManagerBase)ApiClient.IsTrial).IsValid)
                        LicenseInfoForm.ShowLicenseInfo(parent);
                    else
                        SetupWizardForm.ShowWizard(parent);
                }
                finally
                {
                    // Runs even if the dialog throws, so the guard cannot stay set.
                    s_checkingForUpdate_ = false;
                }
            }
        }

        public void Configure(Skin skin)
        {
            // Only the direct children are themed here; the gauge then gets its own colour from
            // skin.EndColor.
            foreach (var subControl in Controls)
                ThemeManager.ApplyToControl((Control)subControl, skin, false);
            ThemeManager.ApplyToGauge(gaugeMPG, skin.EndColor);
        }
        #endregion

        #region
        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo(linkLblURL.Text)); // Launch url link text in user's default browser
            }
            catch (Exception ex)
            {
                // Uses a message box rather than HandleError, so clicking a link does not need
                // parent_.
                MessageBox.Show(string.Format(Strings.WebBrowserError, ex.Message), Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lnkCredits_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Skips launching when ShowCredits has cleared the link.
                if (System.String.IsNullOrEmpty(lblCreditsLink.Text) == false)
                    System.Diagnostics.Process.Start(new ProcessStartInfo(lblCreditsLink.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Strings.WebBrowserError, ex.Message), Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        private void btnLicense_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes this control as the owner window of the license dialog or wizard.
                ShowLicense(this);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                OpenHelp();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }
        private void btnUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                ShowUpdates(this, parent_);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the page: the title label spans the top row, and the second row holds the
        /// credits table, the gauge and the button column. The link and the architecture label sit
        /// in a fixed 25-pixel row below, and layout is suspended until every child is placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMainContainer = new System.Windows.Forms.TableLayoutPanel();
            this.lblArchOS = new System.Windows.Forms.Label();
            this.gaugeMPG = new WelmeBex.Controls.Gauge(true);
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.lblWarnng = new System.Windows.Forms.Label();
            this.lblCredits = new System.Windows.Forms.Label();
            this.lblCreditsLink = new System.Windows.Forms.LinkLabel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.linkLblURL = new System.Windows.Forms.LinkLabel();
            this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMenu = new System.Windows.Forms.TableLayoutPanel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnLicense = new System.Windows.Forms.Button();
            this.btnUpdates = new System.Windows.Forms.Button();
            this.lblDynamicsVersion = new System.Windows.Forms.Label();
            this.tlpMainContainer.SuspendLayout();
            this.tlp.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.tlpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMainContainer
            // 
            this.tlpMainContainer.ColumnCount = 3;
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainContainer.Controls.Add(this.lblArchOS, 2, 2);
            this.tlpMainContainer.Controls.Add(this.gaugeMPG, 1, 1);
            this.tlpMainContainer.Controls.Add(this.tlp, 0, 1);
            this.tlpMainContainer.Controls.Add(this.lblWarning, 0, 0);
            this.tlpMainContainer.Controls.Add(this.linkLblURL, 0, 2);
            this.tlpMainContainer.Controls.Add(this.tlpButtons, 2, 1);
            this.tlpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tlpMainContainer.Name = "tlpMainContainer";
            this.tlpMainContainer.RowCount = 4;
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpMainContainer.Size = new System.Drawing.Size(608, 335);
            this.tlpMainContainer.TabIndex = 0;
            // 
            // lblArchOS
            // 
            this.lblArchOS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblArchOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblArchOS.Location = new System.Drawing.Point(428, 295);
            this.lblArchOS.Name = PayloadLoader.ReadText46266Len28();
            this.lblArchOS.Size = new System.Drawing.Size(177, 25);
            this.lblArchOS.TabIndex = 14;
            this.lblArchOS.Text = PayloadLoader.ReadText45596Len18();
            this.lblArchOS.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // gaugeMPG
            // 
            this.gaugeMPG.AllowDesignTime = true;
            this.gaugeMPG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gaugeMPG.BackColor = System.Drawing.Color.Transparent;
            this.gaugeMPG.BackColor1 = System.Drawing.Color.Transparent;
            this.gaugeMPG.BackColor2 = System.Drawing.Color.Transparent;
            this.gaugeMPG.BorderColor1 = System.Drawing.Color.Gray;
            this.gaugeMPG.BorderColor2 = System.Drawing.Color.Gray;
            this.gaugeMPG.BorderWidth = 12;
            this.gaugeMPG.BottomLabel = null;
            this.gaugeMPG.CurrentValue = 1D;
            this.gaugeMPG.DigitalDisplayMultiplier = 1D;
            this.gaugeMPG.DisplayName = PayloadLoader.ReadText11232Len14();
            this.gaugeMPG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gaugeMPG.FormatString = null;
            this.gaugeMPG.Location = new System.Drawing.Point(184, 78);
            this.gaugeMPG.MaintainAspectRatio = true;
            this.gaugeMPG.Margin = new System.Windows.Forms.Padding(2);
            this.gaugeMPG.MaxValue = 10;
            this.gaugeMPG.MinValue = 0;
            this.gaugeMPG.Name = PayloadLoader.ReadText44932Len24();
            this.gaugeMPG.NeedleColor1 = System.Drawing.Color.Red;
            this.gaugeMPG.NeedleColor2 = System.Drawing.Color.Pink;
            this.gaugeMPG.NumberFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gaugeMPG.NumberOfDecimalsDisplay = 2;
            this.gaugeMPG.NumberOfMinorTicks = 4;
            this.gaugeMPG.NumberOfTicks = 10;
            this.gaugeMPG.RedLineStartValue = 0F;
            this.gaugeMPG.ShowName = true;
            this.gaugeMPG.ShowTicks = true;
            this.gaugeMPG.ShowValue = true;
            this.gaugeMPG.Size = new System.Drawing.Size(239, 215);
            this.gaugeMPG.Square = true;
            this.gaugeMPG.StartAngle = 120F;
            this.gaugeMPG.SweepAngle = 300F;
            this.gaugeMPG.TabIndex = 12;
            this.gaugeMPG.TextColor = System.Drawing.Color.Black;
            this.gaugeMPG.TickLength = 10;
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 1;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Controls.Add(this.lblWarnng, 0, 2);
            this.tlp.Controls.Add(this.lblCredits, 0, 0);
            this.tlp.Controls.Add(this.lblCreditsLink, 0, 1);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(3, 79);
            this.tlp.Name = PayloadLoader.ReadText44580Len40();
            this.tlp.RowCount = 3;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp.Size = new System.Drawing.Size(176, 213);
            this.tlp.TabIndex = 18;
            // 
            // lblWarnng
            // 
            this.lblWarnng.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarnng.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblWarnng.Location = new System.Drawing.Point(3, 182);
            this.lblWarnng.Name = PayloadLoader.ReadText63120Len24();
            this.lblWarnng.Size = new System.Drawing.Size(170, 31);
            this.lblWarnng.TabIndex = 15;
            this.lblWarnng.Text = PayloadLoader.ReadText31518Len14();
            this.lblWarnng.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCredits
            // 
            this.lblCredits.AutoSize = true;
            this.lblCredits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCredits.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lblCredits.Location = new System.Drawing.Point(3, 0);
            this.lblCredits.Name = PayloadLoader.ReadText42680Len24();
            this.lblCredits.Size = new System.Drawing.Size(170, 91);
            this.lblCredits.TabIndex = 16;
            this.lblCredits.Text = PayloadLoader.ReadText41328Len14();
            this.lblCredits.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblCreditsLink
            // 
            this.lblCreditsLink.AutoSize = true;
            this.lblCreditsLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreditsLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lblCreditsLink.Location = new System.Drawing.Point(3, 91);
            this.lblCreditsLink.Name = PayloadLoader.ReadText47488Len32();
            this.lblCreditsLink.Size = new System.Drawing.Size(170, 91);
            this.lblCreditsLink.TabIndex = 17;
            this.lblCreditsLink.TabStop = true;
            this.lblCreditsLink.Text = PayloadLoader.ReadText41328Len24();
            this.lblCreditsLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblCreditsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCredits_LinkClicked);
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.tlpMainContainer.SetColumnSpan(this.lblWarning, 3);
            this.lblWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 49.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.lblWarning.Location = new System.Drawing.Point(3, 0);
            this.lblWarning.Name = "lblCredits";
            this.lblWarning.Size = new System.Drawing.Size(602, 76);
            this.lblWarning.TabIndex = 13;
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLblURL
            // 
            this.linkLblURL.AutoSize = true;
            this.tlpMainContainer.SetColumnSpan(this.linkLblURL, 2);
            this.linkLblURL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLblURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.linkLblURL.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLblURL.Location = new System.Drawing.Point(3, 295);
            this.linkLblURL.Name = PayloadLoader.ReadText50660Len32();
            this.linkLblURL.Size = new System.Drawing.Size(419, 25);
            this.linkLblURL.TabIndex = 16;
            this.linkLblURL.TabStop = true;
            this.linkLblURL.Text = PayloadLoader.ReadText242Len38();
            this.linkLblURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLblURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // tlpButtons
            // 
            this.tlpButtons.ColumnCount = 1;
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpButtons.Controls.Add(this.tlpMenu, 0, 1);
            this.tlpButtons.Controls.Add(this.lblDynamicsVersion, 0, 3);
            this.tlpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpButtons.Location = new System.Drawing.Point(425, 76);
            this.tlpButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.RowCount = 4;
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00002F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.Size = new System.Drawing.Size(183, 219);
            this.tlpButtons.TabIndex = 17;
            // 
            // tlpMenu
            // 
            this.tlpMenu.ColumnCount = 3;
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMenu.Controls.Add(this.btnHelp, 1, 0);
            this.tlpMenu.Controls.Add(this.btnLicense, 1, 1);
            this.tlpMenu.Controls.Add(this.btnUpdates, 1, 2);
            this.tlpMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMenu.Location = new System.Drawing.Point(3, 42);
            this.tlpMenu.Name = PayloadLoader.ReadText38432Len46();
            this.tlpMenu.RowCount = 3;
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMenu.Size = new System.Drawing.Size(177, 114);
            this.tlpMenu.TabIndex = 17;
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.Image = Images.BitmapImage076;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(30, 2);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = PayloadLoader.ReadText37696Len20();
            this.btnHelp.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnHelp.Size = new System.Drawing.Size(116, 34);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Text = PayloadLoader.ReadText1842Len8();
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnLicense
            // 
            this.btnLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLicense.Image = Images.BitmapImage085;
            this.btnLicense.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLicense.Location = new System.Drawing.Point(30, 40);
            this.btnLicense.Margin = new System.Windows.Forms.Padding(2);
            this.btnLicense.Name = PayloadLoader.ReadText36648Len26();
            this.btnLicense.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnLicense.Size = new System.Drawing.Size(116, 34);
            this.btnLicense.TabIndex = 15;
            this.btnLicense.Text = PayloadLoader.ReadText3740Len14();
            this.btnLicense.UseVisualStyleBackColor = true;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // btnUpdates
            // 
            this.btnUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdates.Image = Images.BitmapImage014;
            this.btnUpdates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdates.Location = new System.Drawing.Point(30, 78);
            this.btnUpdates.Margin = new System.Windows.Forms.Padding(2);
            this.btnUpdates.Name = PayloadLoader.ReadText35766Len36();
            this.btnUpdates.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnUpdates.Size = new System.Drawing.Size(116, 34);
            this.btnUpdates.TabIndex = 16;
            this.btnUpdates.Text = PayloadLoader.ReadText3262Len14();
            this.btnUpdates.UseVisualStyleBackColor = true;
            this.btnUpdates.Click += new System.EventHandler(this.btnUpdates_Click);
            // 
            // lblDynamicsVersion
            // 
            this.lblDynamicsVersion.AutoSize = true;
            this.lblDynamicsVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDynamicsVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblDynamicsVersion.Location = new System.Drawing.Point(3, 199);
            this.lblDynamicsVersion.Name = PayloadLoader.ReadText34710Len24();
            this.lblDynamicsVersion.Size = new System.Drawing.Size(177, 20);
            this.lblDynamicsVersion.TabIndex = 16;
            this.lblDynamicsVersion.Text = PayloadLoader.ReadText11232Len14();
            this.lblDynamicsVersion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // AboutPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainContainer);
            this.Name = PayloadLoader.ReadText34164Len18();
            this.Size = new System.Drawing.Size(608, 335);
            this.tlpMainContainer.ResumeLayout(false);
            this.tlpMainContainer.PerformLayout();
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.tlpButtons.ResumeLayout(false);
            this.tlpButtons.PerformLayout();
            this.tlpMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

    }
}
