/*
 * Prompts the user about registration and can open a registration dialog inside a DialogHost.
 * CheckRegistration either forces the dialog after a critical-error notice or asks a yes-or-no
 * question that shows the number of activations left. If registration completes but the license
 * manager still reports itself invalid, ShowActivationRequired thanks the user and then opens the
 * license page.
 */
using System;
using System.Windows.Forms;

using Api;
using Dashboard;
using Forms2;
using Licensing;

namespace App.Registration
{
    internal static class RegistrationPrompts
    {
        /// <summary>
        /// A critical error skips the question, so the dialog always opens after the error box.
        /// Otherwise a count such as 3 is formatted into the prompt, and only a Yes answer opens
        /// the dialog.
        /// </summary>
        internal static void CheckRegistration(Control control, bool isCriticalError, int numberOfActivationsRemaining, string tempName)
        {
            bool isNowActivated = false;
            if (isCriticalError)
            {
                string message =
                    WelmeBex.Resources.OBDLink.Strings.OBDLinkRegistrationFailedCriticalErrorMessage;
                System.Windows.Forms.MessageBox.Show(control, message, WelmeBex.Resources.General.Strings.RegistrationRequiredText,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);
                isNowActivated = true;
            }
            else
            {
                string message =
                    String.Format(WelmeBex.Resources.General.Strings.ActivationRequiredFormatString, numberOfActivationsRemaining) +
                    Environment.NewLine + Environment.NewLine +
                    WelmeBex.Resources.OBDLink.Strings.OBDLinkRegistrationPromptAppendedMessage;

                isNowActivated = (System.Windows.Forms.MessageBox.Show(control, message,
                    WelmeBex.Resources.General.Strings.CompleteRegistrationText,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.Yes);
            }

            if (isNowActivated)
            {
                ShowRegistrationDialog(control, tempName);
            }
        }

        private static void ShowRegistrationDialog(Control control, string tempId)
        {
            RegistrationDialog dialog = new RegistrationDialog();
            // The same id is passed for both arguments.
            dialog.LoadRegistrationStatus(tempId, tempId);

            // create and initialize the dialog UI
            using (DialogHost activateForm = new DialogHost(false))
            {
                // add the registration dialog to the form
                activateForm.SetContent(dialog);

                // Any result other than OK skips the validity check and the follow-up message.
                if (activateForm.ShowDialog(control) == DialogResult.OK)
                {
                    // registration finished but the product is still not activated
                    if (dialog.RegistrationComplete && !((LicenseManagerBase)ApiClient.IsTrial).IsValid)
                    {
                        ShowActivationRequired(control);
                    }
                }
            }
        }

        /// <summary>
        /// The message box is modal, so AboutPage.ShowLicense runs only after the user dismisses
        /// it.
        /// </summary>
        internal static void ShowActivationRequired(Control control)
        {
            System.Windows.Forms.MessageBox.Show(control, String.Format(WelmeBex.Resources.General.Strings.ActivationThankYouFormatString, MainForm.AppTitle),
                WelmeBex.Resources.General.Strings.ActivationRequiredText,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk);
            AboutPage.ShowLicense(control);
        }
    }
}
