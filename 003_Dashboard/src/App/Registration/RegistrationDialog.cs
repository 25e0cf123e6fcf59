/*
 * Shows a user's OBDLink registration state and lets them query it again. A host first calls
 * LoadRegistrationStatus, which stores the email and serial number and sets the opening text
 * depending on whether a registration is pending. Clicking Refresh disables the button and passes
 * GetAndProcessRegistrationRecords to UiDispatcher.RunInBackground. That method fetches records
 * from RegistrationService and hands them through UiDispatcher.InvokeOnUi to
 * ProcessRegistrationStatus, which renders them. Errors from either stage reach HandleException as
 * a message box.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Localization;
using b;
using Dispatch;
using WelmeBex;
using WelmeBex.Resources.OBDLink;
using WelmeBex.Utilities;

#endregion

namespace App.Registration
{
    using Strings = WelmeBex.Resources.OBDLink.Strings;

    public partial class RegistrationDialog : UserControl, IHasDisplayOptions
    {
        #region Fields

        #region · Private · Fields

        /// <summary>
        /// Set by LoadRegistrationStatus and read by every refresh query; until that call they hold
        /// null, and null is what a refresh would pass.
        /// </summary>
        private string emailAddress;
        private string obdLinkSerialNumber;

        /// <summary>
        /// Backing field for RegistrationComplete; it is only ever set to true, so once a refresh
        /// finds every record valid it stays true.
        /// </summary>
        private bool __registrationSuccessful;

        #endregion

        #region · Public · Fields

        #endregion

        #endregion

        #region Constructors

        public RegistrationDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region · Private · Methods

        /// <summary>
        /// When nothing is pending, the button caption becomes OK and Refresh is hidden and
        /// disabled, so no query can be started from this state.
        /// </summary>
        private void SetControlText(bool registrationIsPending)
        {
            if (registrationIsPending)
            {
                lblRegistrationInstructions.Text =
                    Strings.OBDLinkRegistrationInstructionsWindowsText + Environment.NewLine + Environment.NewLine +
                    Strings.OBDLinkConnectionNotRequiredForRegistrationText;
            }
            else
            {
                lblRegistrationInstructions.Text = Strings.NoPendingOBDLinkRegistrationsText;
                lblRegistrationInstructions.TextAlign = ContentAlignment.MiddleCenter;
                btnOK.Text = WelmeBex.Resources.General.Strings.OKText;
                btnCheckForUpdatedInfo.Visible = false;
                btnCheckForUpdatedInfo.Enabled = false;
            }
        }

        /// <summary>
        /// Picks one of three outcomes: an empty list means no record could be retrieved, all
        /// records valid means registration is done, and anything else lists valid and invalid
        /// records separately. For example, with serials A and B valid and C invalid, the label
        /// reads the completed message, lines for A and B, a blank line, the mismatch message, a
        /// line for C, a blank line, then the instructions. Each line shows the serial and the
        /// OBDKit job number.
        /// </summary>
        private void ProcessRegistrationStatus(IList<RegistrationItem> registrationResultRecords)
        {
            // On an empty list both flags are false, which is why the count check below settles
            // that case first.
            var registrationInfoNeedsUpdate = registrationResultRecords.Any(r => !r.RegistrationIsValid);
            var registrationInfoIsCorrect = registrationResultRecords.Any(r => r.RegistrationIsValid);

            if (registrationResultRecords.Count > 0)
            {
                // Every record is valid here. Refresh is hidden but stays disabled from the click,
                // and OK now closes with DialogResult.OK.
                if (!registrationInfoNeedsUpdate)
                {
                    lblRegistrationInstructions.Text = Strings.ThanksForRegisteringText;
                    RegistrationComplete = true;

                    btnCheckForUpdatedInfo.Visible = false;

                    btnOK.Text = WelmeBex.Resources.General.Strings.OKText;
                    btnOK.DialogResult = DialogResult.OK;
                }
                else
                {
                    var sb = new StringBuilder();

                    if (registrationInfoIsCorrect)
                    {
                        sb.AppendLine(Strings.OBDLinkRegistrationHasBeenCompletedMessage);
                        foreach (var record in registrationResultRecords.Where(r => r.RegistrationIsValid))
                        {
                            sb.AppendLine(string.Format("{0} (OBDKit #: {1})", record.OBDLinkSerialNumber, record.OBDKitJobNumber));
                        }
                        sb.AppendLine();
                    }

                    if (registrationInfoNeedsUpdate)
                    {
                        sb.AppendLine(Strings.OBDLinkRegistrationInformationMismatchMessage);
                        foreach (var record in registrationResultRecords.Where(r => !r.RegistrationIsValid))
                        {
                            sb.AppendLine(string.Format("{0} (OBDKit #: {1})", record.OBDLinkSerialNumber, record.OBDKitJobNumber));
                        }

                        sb.AppendLine();
                        sb.AppendLine(Strings.EnterInfoInTextBelowOrClickMainText);
                    }

                    lblRegistrationInstructions.Text = sb.ToString();

                    // Re-enables Refresh, which the click disabled, so the user can query again
                    // after correcting their info.
                    btnCheckForUpdatedInfo.Visible = true;
                    btnCheckForUpdatedInfo.Enabled = true;
                }
            }
            else
            {
                lblRegistrationInstructions.Text = Strings.UnableToRetrieveRecordStillNeedRegistrationText;

                btnCheckForUpdatedInfo.Visible = true;
                btnCheckForUpdatedInfo.Enabled = true;
            }
        }

        /// <summary>
        /// Routes the message box through UiDispatcher.InvokeOnUi because one caller is the
        /// background fetch path.
        /// </summary>
        private void HandleException(Exception ex)
        {
            UiDispatcher.InvokeOnUi(this, (MethodInvoker)(() =>
            {
                MessageBox.Show(this, ex.Message, WelmeBex.Resources.General.Strings.ErrorCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }));
        }

        private void GetAndProcessRegistrationRecords()
        {
            // Stays null if the service call throws; the finally block uses this to tell a failed
            // fetch from a returned list.
            IList<RegistrationItem> registrationResultRecords = null;
            try
            {
                registrationResultRecords = RegistrationService.GetRegistrationRecords(emailAddress, obdLinkSerialNumber);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            finally
            {
                // Runs whether or not the fetch threw, so the Refresh button that the click
                // disabled is either re-enabled or replaced by a result display. Exceptions raised
                // while rendering are reported through HandleException as well.
                UiDispatcher.InvokeOnUi(this, (MethodInvoker)(() =>
                {
                    try
                    {
                        if (registrationResultRecords != null)
                        {
                            ProcessRegistrationStatus(registrationResultRecords);
                        }
                        else
                        {
                            // The fetch failed, so only Refresh is re-enabled to allow a retry,
                            // and the label text is left as it was.
                            btnCheckForUpdatedInfo.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                }));
            }
        }

        #endregion

        #region · Internal · Methods

        #endregion

        #region · Public · Methods

        public void LoadRegistrationStatus(string emailAddress, string obdLinkSerialNumber)
        {
            this.emailAddress = emailAddress;
            this.obdLinkSerialNumber = obdLinkSerialNumber;

            // Decides the opening text only; no record list is fetched until Refresh is clicked.
            bool registrationIsPendingDisplayInfo =
                RegistrationService.IsRegistrationPendingDisplayInfo(emailAddress, obdLinkSerialNumber);

            SetControlText(registrationIsPendingDisplayInfo);
        }

        #endregion

        #endregion

        #region Event Handlers

        #region · Self-Defined Event Handlers

        #endregion

        #region · Override Event Handlers

        #endregion

        #region · Event-Handler Methods

        private void btnCheckForUpdatedInfo_Click(object sender, EventArgs e)
        {
            // Disable button now so that user can't click it a second time:
            btnCheckForUpdatedInfo.Enabled = false;

            UiDispatcher.RunInBackground((MethodInvoker)GetAndProcessRegistrationRecords);
        }

        #endregion

        #endregion

        #region Properties

        #region · Internal · Properties

        /// <summary>
        /// True only after ProcessRegistrationStatus has seen a non-empty list in which every
        /// record is valid.
        /// </summary>
        internal bool RegistrationComplete
        {
            get { return __registrationSuccessful; }
            private set { __registrationSuccessful = value; }
        }

        #endregion

        #region · Public · Properties

        #endregion

        #endregion

        #region IHasDisplayOptions

        /// <summary>
        /// Icon and TitleText are the IHasDisplayOptions members; they return a fixed image and a
        /// localized title.
        /// </summary>
        public Icon Icon
        {
            get { return Images.IconImage001; }
        }

        public string TitleText
        {
            get { return Strings.OBDLinkRegistrationText; }
        }

        #endregion
    }
}
