/*
 * Builds three panels that derive from ActivationPanelBase: one that exports activation data to a
 * folder or imports an offline license file, a credits list of links, and a help link. Each
 * constructor adds its controls to a top-down FlowLayoutPanel between SuspendLayout and
 * ResumeLayout. Link clicks hand an address to Process.Start and show a message box if the launch
 * throws. The license panel needs SetActivationData before its save button is used. After a
 * successful import it sets IsLicensed and IsBusy and raises the base value-changed event so its
 * host can react.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using WelmeBex;

using Api;
using Dashboard;
using Licensing;

using General = WelmeBex.Resources.General;

namespace App.Activation
{
    internal class ActivationForm : ActivationPanelBase
    {
        /// <summary>
        /// Payload and customer handed to SaveLicenseToDirectory; both stay null until
        /// SetActivationData is called.
        /// </summary>
        private string activationData;
        private Customer customer;
        /// <summary>
        /// Both flags start false and are only set, together, after ImportLicenseFile returns
        /// without throwing.
        /// </summary>
        private bool isBusy;
        private bool isLicensed;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the path returned by the last successful save; it starts with no text and zero
        /// width, and AutoSize grows it.
        /// </summary>
        private Label savedPathLabel;
        private LinkLabel webLink;

        public ActivationForm()
        {
            // Layout is suspended for the whole build so that adding each child does not trigger
            // its own relayout; ResumeLayout at the end applies the layout once.
            SuspendLayout();

            // Children are stacked top to bottom in the order they are added, so the order of the
            // Controls.Add calls below sets the on-screen order; the flow layout positions them,
            // so the Location values given here do not fix their place.
            FlowLayoutPanel panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                Location = new Point(0, 0),
                Padding = new Padding(12, 12, 12, 6),
                Size = new Size(509, 257),
                TabIndex = 0
            };
            panel.SuspendLayout();

            panel.Controls.Add(new Label
            {
                AutoSize = true,
                Font = new Font(Label.DefaultFont.FontFamily, 9f, FontStyle.Bold),
                Location = new Point(15, 12),
                Size = new Size(48, 15),
                TabIndex = 5,
                Text = General.Strings.CopyrightLabelText,
            });

            panel.Controls.Add(new Label
            {
                AutoSize = true,
                Font = new Font(Label.DefaultFont.FontFamily, 8.25F, FontStyle.Regular),
                Location = new Point(15, 30),
                Margin = new Padding(3,3,3,0),
                Size = new Size(283, 13),
                TabIndex = 0,
                Text = General.Strings.ProductCopyrightText
            });

            // The button and the path label go in a plain Panel so they sit side by side inside
            // the top-down flow; Dock Left pins the button to that panel's left edge.
            Button saveButton = new Button
            {
                Dock = DockStyle.Left,
                Location = new Point(0,0),
                Margin = new Padding(3,6,3,3),
                Name = Name + "CopyButton",
                Size = new Size(75, 25),
                TabIndex = 1,
                Text = General.Strings.CopyToClipboardLabel,
                UseVisualStyleBackColor = true,
            };
            saveButton.Click += SaveButton_Click;

            savedPathLabel = new Label
            {
                AutoSize = true,
                Location = new Point(81, 6),
                Size = new Size(0, 13),
                TabIndex = 9
            };

            panel.Controls.Add(new Panel
            {
                Controls = {
                    saveButton,
                    savedPathLabel
                },
                Location = new Point(15, 46),
                Name = Name + "CopyPanel", Size = new Size(468, 25),
                TabIndex = 10
            });

            panel.Controls.Add(new Label
            {
                AutoSize = true,
                Font = new Font(Label.DefaultFont.FontFamily, 9f, FontStyle.Bold),
                Location = new Point(15, 84),
                Margin = new Padding(3,10,3,0),
                Size = new Size(48, 15),
                TabIndex = 6,
                Text = General.Strings.ActivationLabelText
            });

            panel.Controls.Add(new Label
            {
                AutoSize = true,
                Font = new Font(Label.DefaultFont.FontFamily, 8.25F, FontStyle.Regular),
                Location = new Point(15, 102),
                Margin = new Padding(3,3,3,0),
                Size = new Size(468, 26),
                TabIndex = 2,
                Text = General.Strings.ActivationInstructionsText
            });

            // The link text is also the address WebLink_LinkClicked launches, so it must be
            // something Process.Start can open.
            webLink = new LinkLabel
            {
                AutoSize = true,
                Location = new Point(15, 134),
                Margin = new Padding(3,6,3,0),
                Name = Name + "WebLink",
                Size = new Size(194, 13),
                TabIndex = 3,
                TabStop = true,
                Text = (string)PayloadLoader.ActivationWebsiteText()
            };
            webLink.LinkClicked += WebLink_LinkClicked;
            panel.Controls.Add(webLink);

            panel.Controls.Add(new Label
            {
                AutoSize = true,
                Font = new Font(Label.DefaultFont.FontFamily, 9f, FontStyle.Bold),
                Location = new Point(15, 157),
                Margin = new Padding(3,10,3,0),
                Size = new Size(48, 15),
                TabIndex = 7,
                Text = General.Strings.ActivationOptionOfflineText
            });

            panel.Controls.Add(new Label
            {
                AutoSize = true,
                Location = new Point(15, 175),
                Margin = new Padding(3,3,3,0),
                Size = new Size(352, 13),
                TabIndex = 4,
                Text = General.Strings.ActivationEnterOfflineManuallyText
            });

            Button importButton = new Button
            {
                Location = new Point(15, 194),
                Margin = new Padding(3,6,3,3),
                Name = Name + "ActivateOfflineButton",
                Size = new Size(75, 23),
                TabIndex = 8,
                Text = General.Strings.ActivationImportOffline,
                UseVisualStyleBackColor = true
            };
            importButton.Click += ImportButton_Click;
            panel.Controls.Add(importButton);

            // Font-based autoscaling with a 6x13 base rescales the fixed sizes above when the font
            // in use differs from that base.
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel);
            Size = new Size(509, 257);
            // The inner panel is resumed and laid out first, then the form itself, matching the
            // nested SuspendLayout calls.
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ResumeLayout(false);
        }

        internal override bool IsBusy
        {
            get { return isBusy; }
        }

        internal override bool IsLicensed
        {
            get { return isLicensed; }
        }

        /// <summary>
        /// Must run before the save button is clicked; the values are stored as given and passed
        /// unchanged to SaveLicenseToDirectory.
        /// </summary>
        internal void SetActivationData(string activationData, Customer customer)
        {
            this.activationData = activationData;
            this.customer = customer;
        }

        /// <summary>
        /// Asks for a folder, writes the activation data there through ApiClient.IsTrial and shows
        /// the returned path. A cancelled dialog changes nothing, and any exception, including one
        /// from the save, goes to ShowError instead of leaving the event handler.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        string savedPath = ApiClient.IsTrial.SaveLicenseToDirectory(dialog.SelectedPath, activationData, customer);
                        savedPathLabel.Text = savedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Imports a license file the user picks. Only when ImportLicenseFile returns normally are
        /// the flags set, the change raised and the thank-you shown, so a failed import leaves the
        /// panel unlicensed and is reported through ShowError.
        /// </summary>
        private void ImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    // The filter pattern goes through string.Format, so any {0} placeholder in it
                    // receives LicenseManagerBase.ProductId.
                    dialog.Filter = string.Format((string)PayloadLoader.LicenseFileFilter(), LicenseManagerBase.ProductId);
                    // A newly created dialog has no initial directory, so browsing starts on the
                    // desktop.
                    if (string.IsNullOrEmpty(dialog.InitialDirectory))
                        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ApiClient.IsTrial.ImportLicenseFile(dialog.FileName);
                        // The flags are set before RaiseValueChanged so that handlers reading
                        // IsLicensed and IsBusy already see the new state.
                        isLicensed = true;
                        isBusy = true;
                        RaiseValueChanged(EventArgs.Empty);
                        // The thank-you message is filled with MainForm.AppTitle and shown only
                        // after the change event has been raised.
                        MessageBox.Show(this,
                            string.Format(General.Strings.ActivationThankYouFormatString, MainForm.AppTitle),
                            General.Strings.ThankYouCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Launches the link text through the shell. A failure shows WebBrowserError with the
        /// exception message instead of throwing out of the click handler.
        /// </summary>
        private void WebLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(webLink.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(General.Strings.WebBrowserError, ex.Message),
                    General.Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposes the component container when one is present, then lets the base class release
        /// the control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Credits panel in which each entry is a bold link followed by a description. Every link
    /// except the first opens its address through ApiClient.IsTrial.BuildRequestUrl. Through
    /// IHasDisplayOptions it supplies a title and a null icon.
    /// </summary>
    internal class AboutForm : ActivationPanelBase, IHasDisplayOptions
    {
        /// <summary>
        /// Addresses are read once, when the type is initialised, and shared by every instance; the
        /// click handlers read these static fields.
        /// </summary>
        private static readonly string hiddenInformationUrl = (string)PayloadLoader.HiddenInformationUrl();
        private static readonly string numberCruncherUrl = (string)PayloadLoader.NumberCruncherUrl();
        private static readonly string liveReportsUrl = (string)PayloadLoader.LiveReportsUrl();
        private static readonly string standardDatabaseUrl = (string)PayloadLoader.StandardDatabaseUrl();
        private static readonly string socketUrl = (string)PayloadLoader.SocketUrl();
        private static readonly string splashImageUrl = (string)PayloadLoader.SplashImageUrl();
        private static readonly string additionalCreditUrl = (string)PayloadLoader.AdditionalCreditUrl();

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Kept as fields, unlike the other links, because the constructor hides this pair once
        /// layout is done.
        /// </summary>
        private LinkLabel hiddenInformationLink;
        private Label hiddenInformationLabel;

        public AboutForm()
        {
            SuspendLayout();

            FlowLayoutPanel panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                Location = new Point(0, 0),
                Margin = new Padding(4, 5, 4, 5),
                Padding = new Padding(30),
                Size = new Size(846, 714),
                TabIndex = 0
            };
            panel.SuspendLayout();

            // Links and descriptions alternate and take consecutive tab indexes, 2 and 3 for this
            // pair up to 14 and 15 for the last, so tabbing follows the visual order.
            hiddenInformationLink = CreateLink(30, 154, 2, Name + "WebLink", (string)PayloadLoader.HiddenInformationLinkText());
            hiddenInformationLink.LinkClicked += HiddenInformationLink_LinkClicked;
            panel.Controls.Add(hiddenInformationLink);

            hiddenInformationLabel = CreateDescription(48, 741, 3, General.Strings.HiddenInformationCreditsText);
            panel.Controls.Add(hiddenInformationLabel);

            LinkLabel numberCruncherLink = CreateLink(111, 177, 4, "NumberCruncherWebLink", (string)PayloadLoader.NumberCruncherLinkText());
            // Each anonymous handler ignores sender and event arguments and passes its own address
            // to OpenRequestUrl.
            numberCruncherLink.LinkClicked += delegate { OpenRequestUrl(numberCruncherUrl); };
            panel.Controls.Add(numberCruncherLink);
            panel.Controls.Add(CreateDescription(129, 753, 5, General.Strings.NumberCruncherText));

            LinkLabel liveReportsLink = CreateLink(192, 194, 6, "LiveReportsWebLink", (string)PayloadLoader.LiveReportsLinkText());
            liveReportsLink.LinkClicked += delegate { OpenRequestUrl(liveReportsUrl); };
            panel.Controls.Add(liveReportsLink);
            panel.Controls.Add(CreateDescription(210, 771, 7, General.Strings.LiveReportsCreditsText));

            LinkLabel masterDbLink = CreateLink(273, 206, 8, "MasterDbWebLink", (string)PayloadLoader.StandardDatabaseLinkText());
            masterDbLink.LinkClicked += delegate { OpenRequestUrl(standardDatabaseUrl); };
            panel.Controls.Add(masterDbLink);
            panel.Controls.Add(CreateDescription(291, 768, 9, General.Strings.StandardDatabaseCreditsText));

            LinkLabel socketLink = CreateLink(354, 208, 10, "SocketWebLink", (string)PayloadLoader.SocketLinkText());
            socketLink.LinkClicked += delegate { OpenRequestUrl(socketUrl); };
            panel.Controls.Add(socketLink);
            panel.Controls.Add(CreateDescription(372, 768, 11, General.Strings.SocketCommunicationCreditsText));

            LinkLabel flagIconsLink = CreateLink(435, 207, 12, "FlagIconsWebLink", (string)PayloadLoader.SplashImageLinkText());
            flagIconsLink.LinkClicked += delegate { OpenRequestUrl(splashImageUrl); };
            panel.Controls.Add(flagIconsLink);
            panel.Controls.Add(CreateDescription(453, 768, 13, General.Strings.SplashScreenImageCreditsText));

            LinkLabel additionalCreditLink = CreateLink(516, 192, 14, string.Empty, (string)PayloadLoader.AdditionalCreditLinkText());
            additionalCreditLink.LinkClicked += delegate { OpenRequestUrl(additionalCreditUrl); };
            panel.Controls.Add(additionalCreditLink);
            panel.Controls.Add(CreateDescription(534, 770, 15, (string)PayloadLoader.AdditionalCreditText()));

            // Font-based scaling here uses a 9x20 base, unlike the 6x13 base of the other two
            // panels, so this panel's fixed sizes are measured against a different reference font.
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel);
            Margin = new Padding(4, 5, 4, 5);
            Size = new Size(846, 714);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ResumeLayout(false);

            // Hidden last, after layout has run. Hidden controls take no room in a flow layout, so
            // the visible list starts with the next link.
            hiddenInformationLink.Visible = false;
            hiddenInformationLabel.Visible = false;
        }

        /// <summary>
        /// Returns null, so this panel supplies no icon to whatever shows its display options.
        /// </summary>
        public Icon Icon
        {
            get { return null; }
        }

        /// <summary>
        /// Read from PayloadLoader on every access; the value is not cached.
        /// </summary>
        public string TitleText
        {
            get { return (string)PayloadLoader.AboutTitleText(); }
        }

        /// <summary>
        /// Builds one bold 8.25-point link. Top and width only seed Location and Size, because
        /// AutoSize and the flow layout settle the final bounds.
        /// </summary>
        private static LinkLabel CreateLink(int top, int width, int tabIndex, string name, string text)
        {
            return new LinkLabel
            {
                AutoSize = true,
                Font = new Font(Label.DefaultFont.FontFamily, 8.25f, FontStyle.Bold),
                Location = new Point(34, top),
                Margin = new Padding(4, 0, 4, 0),
                Name = name,
                Size = new Size(width, 13),
                TabIndex = tabIndex,
                TabStop = true,
                Text = text
            };
        }

        /// <summary>
        /// Builds a description label; its 23-pixel bottom margin sets the gap before the next link
        /// in the flow.
        /// </summary>
        private static Label CreateDescription(int top, int width, int tabIndex, string text)
        {
            return new Label
            {
                AutoSize = true,
                Location = new Point(34, top),
                Margin = new Padding(4, 5, 4, 23),
                Size = new Size(width, 40),
                TabIndex = tabIndex,
                Text = text
            };
        }

        /// <summary>
        /// Used by both click paths to report a failed launch with the exception message.
        /// </summary>
        private void ShowBrowserError(Exception exception)
        {
            MessageBox.Show(string.Format(General.Strings.WebBrowserError, exception.Message),
                General.Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens its address directly, without BuildRequestUrl, unlike the links wired through
        /// OpenRequestUrl.
        /// </summary>
        private void HiddenInformationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(hiddenInformationUrl));
            }
            catch (Exception ex)
            {
                ShowBrowserError(ex);
            }
        }

        /// <summary>
        /// Passes the stored address through BuildRequestUrl and launches the result; an exception
        /// from either step is shown by ShowBrowserError.
        /// </summary>
        private void OpenRequestUrl(string url)
        {
            try
            {
                Process.Start(new ProcessStartInfo(ApiClient.IsTrial.BuildRequestUrl(url)));
            }
            catch (Exception ex)
            {
                ShowBrowserError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Help panel with one link to helpUrl and a label whose final text comes from
    /// ApplyResourceStrings, which callers can run again through IApplyResources to refresh it.
    /// </summary>
    internal class HelpForm : ActivationPanelBase, WelmeBex.Resources.IApplyResources
    {
        /// <summary>
        /// Read once when the type is initialised and shared by every instance.
        /// </summary>
        private static readonly string helpUrl = (string)PayloadLoader.HelpUrl();

        private System.ComponentModel.IContainer components;
        private Label helpLabel;

        public HelpForm()
        {
            SuspendLayout();

            FlowLayoutPanel panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                Location = new Point(0, 0),
                Padding = new Padding(20),
                Size = new Size(494, 206),
                TabIndex = 0
            };
            panel.SuspendLayout();

            LinkLabel helpLink = new LinkLabel
            {
                AutoSize = true,
                Font = new Font(Label.DefaultFont.FontFamily, 8.25f, FontStyle.Bold),
                Location = new Point(23, 20),
                Size = new Size(150, 13),
                TabIndex = 2,
                TabStop = true,
                Text = (string)PayloadLoader.HelpLinkText()
            };
            helpLink.LinkClicked += HelpLink_LinkClicked;
            panel.Controls.Add(helpLink);

            // Starts with the default text, which the ApplyResourceStrings call at the end of the
            // constructor replaces.
            helpLabel = new Label
            {
                AutoSize = true,
                Font = new Font(Label.DefaultFont.FontFamily, 8.25f, FontStyle.Regular),
                Location = new Point(23, 36),
                Margin = new Padding(3, 3, 3, 0),
                Size = new Size(61, 13),
                TabIndex = 0,
                Text = (string)PayloadLoader.HelpLabelDefaultText()
            };
            panel.Controls.Add(helpLabel);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel);
            Size = new Size(494, 206);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ResumeLayout(false);

            // Runs only after helpLabel has been assigned; called any earlier, it would hit a null
            // field.
            ApplyResourceStrings();
        }

        public void ApplyResourceStrings()
        {
            helpLabel.Text = (string)PayloadLoader.HelpLabelText();
        }

        /// <summary>
        /// A failed launch is reported with the exception message rather than rethrown.
        /// </summary>
        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(helpUrl));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(General.Strings.WebBrowserError, ex.Message),
                    General.Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
